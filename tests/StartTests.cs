using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainPrintsHelloWorldAndReturnsZero()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Module1.main(new string[0]));
            }
            finally
            {
                // Restored in finally so a failing main does not leave the console redirected for
                // later tests.
                Console.SetOut(console);
            }
            Assert.Equal("Hello World" + Environment.NewLine, output.ToString());
        }
    }
}
