/*
 * Declares two disposable classes that share one dispose pattern, a public class
 * UnHandleExcptionProxy with only a parameterless constructor, and delegate types giving callback
 * signatures for link, video stream, audio, statistics and log notifications. In each disposable
 * class, Dispose() calls the virtual Dispose(bool) with true, which then calls the private
 * DestructorPart. Neither class declares a finalizer, so that path runs only on explicit disposal.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace sdk_proxy
{
    class CSDKProxy : IDisposable
    {
        public CSDKProxy()
        {
          
        }

        /// <summary>
        /// This is the target of managed cleanup when disposing is true, and its body is empty, so
        /// disposing releases nothing.
        /// </summary>
        private void DestructorPart()
        {
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true only from Dispose(); no finalizer calls it with
        /// false here, so the managed cleanup runs just on an explicit dispose.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestructorPart();
            }
        }

        #region IDisposable Members
        
        public void Dispose()
        {
            this.Dispose(true);
            // This runs after Dispose(true), so a finalizer added by a subclass would not also run
            // for an object already cleaned up.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
    // CSDKProxy
}

public class UnHandleExcptionProxy
{
    public UnHandleExcptionProxy()
    {
    }
}

class YYProtocolPacket : IDisposable
{
    public YYProtocolPacket()
    {
    }

    private void DestructorPart()
    {
    }

    /// <summary>
    /// Returns an empty string whatever appid, uid, roomID and streamNames hold, including a null
    /// streamNames, because no argument is read.
    /// </summary>
    public string PAudienceGetProxyListReqPacket(long appid, long uid, long roomID, ArrayList streamNames)
    {
        string packet = "";
        return packet;
    }

    /// <summary>
    /// Its parameter order is uid then appid, the reverse of the audience variant, so positional
    /// callers must match it.
    /// </summary>
    public string PPresenterGetProxyListReqPacket(long uid, long appid, ArrayList streamNames)
    {
        string packet = "";
        return packet;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestructorPart();
        }
    }

    /// <summary>
    /// Routing through the virtual overload lets a subclass that overrides Dispose(bool) have its
    /// cleanup run from this single public entry point.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Proxy addresses arrive as int values, and rawData as an IntPtr that each handler must interpret
/// itself.
/// </summary>
public delegate void delegateOnLinkInfoNotity(int appId, long sid, int logined, int proxyIp, int proxyPort, IntPtr rawData);
public delegate void delegateOnVideoStreamArrived(long groupId, long streamId, long publishId, long sid, int autoSubscribe, string streamName);
public delegate void delegateOnVideoStreamRetry(long groupId, long streamId, long publishId, long sid, string streamName);
public delegate void delegateOnVideoStreamClosed(long groupId, long streamId, long publishId, long sid);
public delegate void delegateOnStatisticalReport(int _type, long _uid, IntPtr _report);

public delegate void delegateOnMediaSdkReady(long sid, long subSid, int state);

public delegate void delegateOnPlayAudioStateNotify(long _speakerUid, int _playFrameCount, int _lossFrameCount, int _discardFrameCount, int _duration);
public delegate void delegateOnChannelAudioStateNotify(int _state);

public delegate void delegateOnPublishReady(int status_, int type_);

public delegate void delegateOnNoVideoNotify(string streamName, int _reason);

public delegate void delegateOnAppUplinkFlow(int _appid, long _uid, int _flow, int _publishRate);

public delegate void delegateProxyLog(string log);


public delegate void delegateOnAudioLinkStatics(int _rtt, int _upSendNum, int _upRecvNum, int _downSendNum, int _downRecvNum, int _state);
public delegate void delegateOnAudioLinkStatus(int _state, int _ip, UInt16 _port, IntPtr _rawData);
    
public delegate void delegateOnAudioStreamStarted(long _uid);

public delegate void delegateOnAudioStreamStoped(long _uid);
public delegate void delegateOnAudioVolumeArrived(long _uid, int _volume);

public delegate void delegateOnAudioRenderVolume(long _uid, int _Volume);
public delegate void delegateOnAudioCaptureVolume(int _volume);
public delegate void delegateDeviceCaptureVolume(int volue);

/// <summary>
/// A handler needs the channel count and sample rate to read the samples in the managed byte array.
/// </summary>
public delegate void delegateOnAudioPlaybackData(int _channelCount, int _sampleRate, Byte[] data);

public delegate void delegateOnAudioPublishStatus(int _state);

public delegate void delegateOnNoAvailable(int _appId, long _uid, long _sid);
