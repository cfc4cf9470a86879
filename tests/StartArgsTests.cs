using System;
using System.Text;
using QuaviLix;
using Wup;
using Wup.Jce;
using Xunit;

namespace Security.Tests
{
    public class StartArgsTests
    {
        private static StartArgs Decode(string arg)
        {
            // As App.OnStartup decodes its first argument.
            return WupHelper.ByteToResp<StartArgs>(Convert.FromBase64String(arg));
        }

        private static byte[] Encode(StartArgs args)
        {
            JceOutputStream os = new JceOutputStream();
            args.WriteTo(os);
            return os.ToByteArray();
        }

        [Fact]
        public void ArgumentFromTheLaunchingSideDecodesToTheSameFields()
        {
            // A URL over 255 characters and a value above 65535 check that lengths and numbers
            // past the short encodings round trip.
            string url = "http://127.0.0.1/" + new string('a', 300) + ".mp3";
            StartArgs sent = new StartArgs { sUrl = url, iType = 2, iVolume = 80, iHyAudioClientType = 70000 };

            StartArgs got = Decode(Convert.ToBase64String(Encode(sent)));

            Assert.Equal(url, got.sUrl);
            Assert.Equal(2, got.iType);
            Assert.Equal(80, got.iVolume);
            Assert.Equal(70000, got.iHyAudioClientType);
        }

        [Fact]
        public void AbsentTagsKeepTheirDefaults()
        {
            JceOutputStream os = new JceOutputStream();
            // Only tags 0 and 2 are written. iType and iHyAudioClientType are absent and must come
            // back as 0.
            os.Write("http://127.0.0.1/clip.mp3", 0, false);
            os.Write(80, 2);

            StartArgs got = Decode(Convert.ToBase64String(os.ToByteArray()));

            Assert.Equal("http://127.0.0.1/clip.mp3", got.sUrl);
            Assert.Equal(0, got.iType);
            Assert.Equal(80, got.iVolume);
            Assert.Equal(0, got.iHyAudioClientType);
        }

        [Fact]
        public void DisplayNamesAllFourFields()
        {
            StringBuilder sb = new StringBuilder();
            // Fields left at their defaults are still printed.
            new StartArgs { sUrl = "http://127.0.0.1/clip.mp3", iVolume = 80 }.Display(sb, 0);

            string text = sb.ToString();
            Assert.Contains("sUrl: http://127.0.0.1/clip.mp3", text);
            Assert.Contains("iType: 0", text);
            Assert.Contains("iVolume: 80", text);
            Assert.Contains("iHyAudioClientType: 0", text);
        }

        [Fact]
        public void TruncatedArgumentGivesNull()
        {
            byte[] bytes = Encode(new StartArgs { sUrl = "http://127.0.0.1/clip.mp3", iVolume = 80 });
            // Ten bytes cut off in the middle of the URL. Decoding gives null instead of throwing.
            Array.Resize(ref bytes, 10);

            Assert.Null(Decode(Convert.ToBase64String(bytes)));
        }
    }
}
