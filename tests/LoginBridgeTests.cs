using System;
using Xunit;

namespace Security.Tests
{
    public unsafe class LoginBridgeTests
    {
        [Fact]
        public void LoginSdkDataReachesTheWrappersEventsThroughItsWatcher()
        {
            UdbLogin.LoginWrapper wrapper = new UdbLogin.LoginWrapper();
            UdbLogin.UDBWatcher* watcher = (UdbLogin.UDBWatcher*)NativeFields.Read(wrapper, "watcher_");
            byte[] toApp = null;
            long requestId = 0;
            string toServer = null;
            wrapper.EventLoginSdkSendToApp += data => toApp = data;
            wrapper.EventLoginSdkSendToServer += (id, text) => { requestId = id; toServer = text; };

            byte[] bytes = { 1, 0, 3, 4, 5 };
            byte[] text = { (byte)'o', (byte)'k', 0, (byte)'x' };
            fixed (byte* data = bytes)
            fixed (byte* t = text)
            {
                // Length 4 leaves out the fifth byte and keeps the zero byte.
                Module1.ForwardLoginDataToApp(watcher, (sbyte*)data, 4);
                // The text stops at its zero byte, so "x" is not sent.
                Module1.ForwardLoginDataToServer(watcher, 42, (sbyte*)t);
            }

            Assert.Equal(new byte[] { 1, 0, 3, 4 }, toApp);
            Assert.Equal(42, requestId);
            Assert.Equal("ok", toServer);
            wrapper.Dispose();
            Assert.Equal(IntPtr.Zero, NativeFields.Read(wrapper, "watcher_"));
        }
    }
}
