using System;
using Xunit;

namespace Security.Tests
{
    public unsafe class MediaEngineProxyTests
    {
        [Fact]
        public void SdkCallbackOnTheProxysHandlerRaisesItsEventAndDisposeReleases()
        {
            HYMediaEngineProxy proxy = new HYMediaEngineProxy();
            CIHyMediaEngineEventHandler* handler = (CIHyMediaEngineEventHandler*)NativeFields.Read(proxy, "eventHandler_");
            // The engine holds the proxy's own handler, so SDK callbacks reach the proxy's events.
            Assert.True(handler == ((hymediasdk.IHYMediaEngine*)NativeFields.Read(proxy, "m_HYMediaEngine"))->handler_);
            string name = null;
            long group = 0, sid = 0;
            proxy.EventOnVideoStreamArrived += (g, s, p, i, auto, n) => { group = g; sid = i; name = n; };

            byte[] bytes = { (byte)'c', (byte)'a', (byte)'m', (byte)'1', (byte)'x' };
            fixed (byte* streamName = bytes)
            {
                // Length 4 drops the 'x'. The group is the first argument (7) and the sid is the
                // fourth (10).
                Module1.DispatchVideoStreamArrived(handler, 7, 8, 9, 10, 1, (sbyte*)streamName, 4);
            }
            Assert.Equal("cam1", name);
            Assert.Equal(7, group);
            Assert.Equal(10, sid);

            proxy.Dispose();
            Assert.Equal(IntPtr.Zero, NativeFields.Read(proxy, "eventHandler_"));
            Assert.Equal(IntPtr.Zero, NativeFields.Read(proxy, "m_HYMediaEngine"));
            // A second Dispose, after the fields are cleared, must not throw.
            proxy.Dispose();
        }

        [Fact]
        public void CallbackArgumentsAreConvertedAsTheOnMethodsSay()
        {
            using (HYMediaEngineProxy proxy = new HYMediaEngineProxy())
            {
                CIHyMediaEngineEventHandler* handler = (CIHyMediaEngineEventHandler*)NativeFields.Read(proxy, "eventHandler_");
                string noVideo = null;
                byte[] played = null;
                long uid = 0;
                proxy.EventOnNoVideoNotify += (n, reason) => noVideo = n;
                proxy.EventOnAudioPlaybackData += (channels, rate, data) => played = data;
                proxy.EventOnAudioStreamStarted += u => uid = u;

                byte[] name = { (byte)'a', (byte)'b', 0, (byte)'c' };
                byte[] samples = { 1, 2, 3 };
                fixed (byte* n = name)
                fixed (byte* s = samples)
                {
                    // Length 2 gives "ab".
                    Module1.DispatchNoVideo(handler, (sbyte*)n, 2);
                    Module1.DispatchAudioPlaybackData(handler, 2, 44100, s, 3);
                    // Changed after dispatch to show that the event got its own copy.
                    s[0] = 9;
                }
                // This unsigned value arrives as the signed -2.
                Module1.DispatchAudioStreamStarted(handler, 0xFFFFFFFFFFFFFFFE);

                Assert.Equal("ab", noVideo);
                Assert.Equal(new byte[] { 1, 2, 3 }, played);
                Assert.Equal(-2, uid);
            }
        }
    }
}
