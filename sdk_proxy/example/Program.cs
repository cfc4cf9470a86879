using System;
using System.Text;

/// <summary>
/// A client of sdk_proxy: it creates the media engine proxy, subscribes to two of its events and
/// feeds them through the public on... methods, as the SDK's glue would, then disposes it.
/// </summary>
unsafe class Program
{
    static void Main()
    {
        using (HYMediaEngineProxy proxy = new HYMediaEngineProxy())
        {
            proxy.EventProxyLog += log => Console.WriteLine("log: " + log);
            proxy.EventOnVideoStreamArrived += (groupId, streamId, publishId, sid, autoSubscribe, streamName) =>
                Console.WriteLine("stream arrived: " + streamName + " (group " + groupId + ", stream " + streamId + ")");

            proxy.onDelegateLog("engine ready");
            byte[] name = Encoding.ASCII.GetBytes("camera-1");
            fixed (byte* streamName = name)
            {
                proxy.onVideoStreamArrived(1, 2, 3, 4, 1, (sbyte*)streamName, (uint)name.Length);
            }
        }
    }
}
