/*
 * Turns native media-engine callbacks into managed .NET events. Each public on* method takes
 * unsigned native values, and sometimes raw pointers, and converts them to signed managed
 * integers, strings or byte arrays. It then hands them to a protected raise_ method, which invokes
 * the matching public event if anyone has subscribed. HYMediaEngineProxy derives from the wrapper,
 * calls _initEnginer when constructed and calls release when disposed, before the base cleanup
 * runs.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Subscribers run synchronously on whatever thread calls an on* method, so a slow handler delays
/// the caller. An exception thrown by a handler propagates back through the on* method to that
/// caller.
/// </summary>
public class EventHandlerWrapper : IDisposable
{
    public event delegateOnMediaSdkReady EventOnMediaSdkReady;
    /// <summary>
    /// Every raise_ method has the same shape and is protected, so only this class and its
    /// subclasses can fire the events.
    /// </summary>
    protected void raise_EventOnMediaSdkReady(Int64 value0, Int64 value1, int value2)
    {
        // The delegate is copied to a local before the null check. If a handler unsubscribes on
        // another thread between the check and the call, the local copy is still non-null and gets
        // invoked.
        delegateOnMediaSdkReady el = EventOnMediaSdkReady;
        if (el != null)
        {
            el(value0, value1, value2);
        }
    }
    public event delegateOnPublishReady EventOnPublishReady;
    protected void raise_EventOnPublishReady(int value0, int value1)
    {
        delegateOnPublishReady el = EventOnPublishReady;
        if (el != null)
        {
            el(value0, value1);
        }
    }
    public event delegateOnAudioLinkStatus EventOnAudioLinkStatus;
    protected void raise_EventOnAudioLinkStatus(int value0, int value1, UInt16 value2, IntPtr value3)
    {
        delegateOnAudioLinkStatus el = EventOnAudioLinkStatus;
        if (el != null)
        {
            el(value0, value1, value2, value3);
        }
    }
    public event delegateOnAudioStreamStarted EventOnAudioStreamStarted;
    protected void raise_EventOnAudioStreamStarted(Int64 value0)
    {
        delegateOnAudioStreamStarted el = EventOnAudioStreamStarted;
        if (el != null)
        {
            el(value0);
        }
    }
    public event delegateOnAudioStreamStoped EventOnAudioStreamStoped;
    protected void raise_EventOnAudioStreamStoped(Int64 value0)
    {
        delegateOnAudioStreamStoped el = EventOnAudioStreamStoped;
        if (el != null)
        {
            el(value0);
        }
    }
    public event delegateOnAudioVolumeArrived EventOnAudioVolumeArrived;
    protected void raise_EventOnAudioVolumeArrived(Int64 value0, int value1)
    {
        delegateOnAudioVolumeArrived el = EventOnAudioVolumeArrived;
        if (el != null)
        {
            el(value0, value1);
        }
    }
    public event delegateOnAudioRenderVolume EventOnAudioRenderVolume;
    protected void raise_EventOnAudioRenderVolume(Int64 value0, int value1)
    {
        delegateOnAudioRenderVolume el = EventOnAudioRenderVolume;
        if (el != null)
        {
            el(value0, value1);
        }
    }
    public event delegateOnAudioCaptureVolume EventOnAudioCaptureVolume;
    protected void raise_EventOnAudioCaptureVolume(int value0)
    {
        delegateOnAudioCaptureVolume el = EventOnAudioCaptureVolume;
        if (el != null)
        {
            el(value0);
        }
    }
    public event delegateOnAudioLinkStatics EventOnAudioLinkStatics;
    protected void raise_EventOnAudioLinkStatics(int value0, int value1, int value2, int value3, int value4, int value5)
    {
        delegateOnAudioLinkStatics el = EventOnAudioLinkStatics;
        if (el != null)
        {
            el(value0, value1, value2, value3, value4, value5);
        }
    }
    public event delegateOnPlayAudioStateNotify EventOnPlayAudioStateNotify;
    protected void raise_EventOnPlayAudioStateNotify(Int64 value0, int value1, int value2, int value3, int value4)
    {
        delegateOnPlayAudioStateNotify el = EventOnPlayAudioStateNotify;
        if (el != null)
        {
            el(value0, value1, value2, value3, value4);
        }
    }
    public event delegateOnChannelAudioStateNotify EventOnChannelAudioStateNotify;
    protected void raise_EventOnChannelAudioStateNotify(int value0)
    {
        delegateOnChannelAudioStateNotify el = EventOnChannelAudioStateNotify;
        if (el != null)
        {
            el(value0);
        }
    }
    public event delegateOnNoVideoNotify EventOnNoVideoNotify;
    protected void raise_EventOnNoVideoNotify(string value0, int value1)
    {
        delegateOnNoVideoNotify el = EventOnNoVideoNotify;
        if (el != null)
        {
            el(value0, value1);
        }
    }
    public event delegateOnAppUplinkFlow EventOnAppUplinkFlow;
    protected void raise_EventOnAppUplinkFlow(int value0, Int64 value1, int value2, int value3)
    {
        delegateOnAppUplinkFlow el = EventOnAppUplinkFlow;
        if (el != null)
        {
            el(value0, value1, value2, value3);
        }
    }
    public event delegateOnStatisticalReport EventOnStatisticalReport;
    protected void raise_EventOnStatisticalReport(Int32 value0, Int64 value1, IntPtr value2)
    {
        delegateOnStatisticalReport el = EventOnStatisticalReport;
        if (el != null)
        {
            el(value0, value1, value2);
        }
    }
    public event delegateOnAudioPlaybackData EventOnAudioPlaybackData;
    protected void raise_EventOnAudioPlaybackData(int value0, int value1, byte[] value2)
    {
        delegateOnAudioPlaybackData el = EventOnAudioPlaybackData;
        if (el != null)
        {
            el(value0, value1, value2);
        }
    }
    public event delegateOnNoAvailable EventOnNoAvailable;
    protected void raise_EventOnNoAvailable(Int32 value0, Int64 value1, Int64 value2)
    {
        delegateOnNoAvailable el = EventOnNoAvailable;
        if (el != null)
        {
            el(value0, value1, value2);
        }
    }
    public event delegateOnAudioPublishStatus EventOnAudioPublishStatus;
    protected void raise_EventOnAudioPublishStatus(Int32 value0)
    {
        delegateOnAudioPublishStatus el = EventOnAudioPublishStatus;
        if (el != null)
        {
            el(value0);
        }
    }
    public event delegateOnLinkInfoNotity EventOnLinkInfoNotity;
    protected void raise_EventOnLinkInfoNotity(Int32 value0, Int64 value1, Int32 value2, Int32 value3, Int32 value4, IntPtr value5)
    {
        delegateOnLinkInfoNotity el = EventOnLinkInfoNotity;
        if (el != null)
        {
            el(value0, value1, value2, value3, value4, value5);
        }
    }
    public event delegateOnVideoStreamArrived EventOnVideoStreamArrived;
    protected void raise_EventOnVideoStreamArrived(Int64 value0, Int64 value1, Int64 value2, Int64 value3, Int32 value4, string value5)
    {
        delegateOnVideoStreamArrived el = EventOnVideoStreamArrived;
        if (el != null)
        {
            el(value0, value1, value2, value3, value4, value5);
        }
    }
    public event delegateOnVideoStreamClosed EventVideoStreamClosed;
    protected void raise_EventVideoStreamClosed(Int64 value0, Int64 value1, Int64 value2, Int64 value3)
    {
        delegateOnVideoStreamClosed el = EventVideoStreamClosed;
        if (el != null)
        {
            el(value0, value1, value2, value3);
        }
    }
    public event delegateOnVideoStreamRetry EventOnVideoStreamRetry;
    protected void raise_EventOnVideoStreamRetry(Int64 value0, Int64 value1, Int64 value2, Int64 value3, string value4)
    {
        delegateOnVideoStreamRetry el = EventOnVideoStreamRetry;
        if (el != null)
        {
            el(value0, value1, value2, value3, value4);
        }
    }
    public event delegateProxyLog EventProxyLog;
    protected void raise_EventProxyLog(string value0)
    {
        delegateProxyLog el = EventProxyLog;
        if (el != null)
        {
            el(value0);
        }
    }
    public event delegateDeviceCaptureVolume EventDeviceCaptureVolume;
    protected void raise_EventDeviceCaptureVolume(int value0)
    {
        delegateDeviceCaptureVolume el = EventDeviceCaptureVolume;
        if (el != null)
        {
            el(value0);
        }
    }
    public EventHandlerWrapper()
    {
    }
    void _releaseObj()
    {
    }

    /// <summary>
    /// In the default unchecked context these casts reinterpret bits instead of failing. A sid of
    /// 0x8000000000000000 arrives as -9223372036854775808, and a state above int.MaxValue becomes
    /// negative.
    /// </summary>
    public void onMediaSdkReady(UInt64 sid, UInt64 subSid, UInt32 state)
    {
        raise_EventOnMediaSdkReady((Int64)(sid), (Int64)(subSid), (int)state);
    }
    /// <summary>
    /// The volume is only reinterpreted as int. A native value of 4294967295 reaches subscribers as
    /// -1.
    /// </summary>
    unsafe public void onDeviceCaptureVolume(UInt32 volume)
    {
        raise_EventDeviceCaptureVolume((int)volume);
    }
    /// <summary>
    /// The raw data pointer and size are not forwarded, so subscribers always receive IntPtr.Zero.
    /// The UInt16 port widens to int without changing its value, but a proxy IP above int.MaxValue
    /// turns negative.
    /// </summary>
    unsafe public void onVideoLinkInfoNotity(UInt32 _appId, UInt64 _sid, UInt32 _logined, UInt32 _proxyIp, UInt16 _proxyPort, SByte* _rawData, UInt32 _rawSize)
    {
        raise_EventOnLinkInfoNotity((int)_appId, (Int64)_sid, (int)_logined, (int)_proxyIp, (int)_proxyPort,IntPtr.Zero);
    }

    unsafe public void onVideoStreamArrived(UInt64 groupId, UInt64 streamId, UInt64 publishId,
    UInt64 sid, UInt32 autoSubscribe, SByte* _streamName, UInt32 _streamNameSize)
    {
        // Reads exactly _streamNameSize bytes as ANSI text, so the name does not need a null
        // terminator. A size of 0 yields an empty string.
        string stSname = Marshal.PtrToStringAnsi((IntPtr)(_streamName),(int)(_streamNameSize));
        raise_EventOnVideoStreamArrived((Int64)groupId, (Int64)streamId, (Int64)publishId,
            (Int64)sid, (int)autoSubscribe, stSname);
    }
    unsafe public void onVideoStreamClosed(UInt64 groupId, UInt64 streamId, UInt64 publishId, UInt64 sid)
    {
        // Only the four identifiers are forwarded; this callback carries no stream name.
        raise_EventVideoStreamClosed((Int64)groupId, (Int64)streamId, (Int64)publishId, (Int64)sid);
    }
    unsafe public void onVideoStreamRetry(UInt64 groupId, UInt64 streamId, UInt64 publishId,
        UInt64 sid, SByte* _streamName, UInt32 _streamNameSize)
    {
        // Decodes the name the same way as onVideoStreamArrived, using the explicit length rather
        // than a terminator.
        string stSname = Marshal.PtrToStringAnsi((IntPtr)(_streamName),(int)(_streamNameSize));
        raise_EventOnVideoStreamRetry((Int64)groupId, (Int64)streamId, (Int64)publishId,
            (Int64)sid, stSname);
    }
    public void onPublishReady(UInt32 status_, UInt32 type_)
    {
        raise_EventOnPublishReady((int)status_, (int)type_);
    }
    /// <summary>
    /// The port stays a UInt16 all the way to subscribers. The state and IP are reinterpreted as
    /// int, and the raw buffer is replaced with IntPtr.Zero.
    /// </summary>
    unsafe public void onAudioLinkStatus(UInt32 _state, UInt32 _ip, UInt16 _port, void* _rawData, UInt32 _rawSize)
    {
        raise_EventOnAudioLinkStatus((int)_state, (int)_ip, _port, IntPtr.Zero);
    }
    public void onAudioPublishStatus(UInt32 status_)
    {
        raise_EventOnAudioPublishStatus((int)status_);
    }
    public void onAudioStreamStarted(UInt64 _uid)
    {
        raise_EventOnAudioStreamStarted((Int64)_uid);
    }
    public void onAudioStreamStoped(UInt64 _uid)
    {
        raise_EventOnAudioStreamStoped((Int64)_uid);
    }
    /// <summary>
    /// The volume is already a signed int, so it is passed unchanged; only the uid is
    /// reinterpreted.
    /// </summary>
    public void onAudioVolumeArrived(UInt64 _uid, int _volume)
    {
        raise_EventOnAudioVolumeArrived((Int64)_uid, _volume);
    }
    /// <summary>
    /// The render volume arrives unsigned here, unlike onAudioVolumeArrived, and is reinterpreted
    /// as int.
    /// </summary>
    public void onAudioRenderVolume(UInt64 _uid, UInt32 _Volume)
    {
        raise_EventOnAudioRenderVolume((Int64)_uid, (int)_Volume);
    }
    public void onAudioCaptureVolume(UInt32 _volume)
    {
        raise_EventOnAudioCaptureVolume((int)_volume);
    }
    unsafe public void onAudioLinkStatics(UInt32 _rtt, UInt32 _upSendNum, UInt32 _upRecvNum,
        UInt32 _downSendNum, UInt32 _downRecvNum, UInt32 _state)
    {
        // All six counters are reinterpreted individually, so a counter past int.MaxValue shows up
        // negative while the others stay correct.
        raise_EventOnAudioLinkStatics((int)_rtt, (int)_upSendNum, (int)_upRecvNum, (int)_downSendNum, (int)_downRecvNum, (int)_state);
    }
    public void onPlayAudioStateNotify(UInt64 _speakerUid, UInt32 _playFrameCount,
        UInt32 _lossFrameCount, UInt32 _discardFrameCount, UInt32 _duration)
    {
        // Frame counts and duration are passed in the same order they were received.
        raise_EventOnPlayAudioStateNotify((Int64)_speakerUid, (int)_playFrameCount, (int)_lossFrameCount, (int)_discardFrameCount, (int)_duration);
    }
    public void onChannelAudioStateNotify(UInt32 _state)
    {
        raise_EventOnChannelAudioStateNotify((int)_state);
    }
    unsafe public void onNoVideoNotify(SByte* streamName,
        UInt32 _reason)
    {
        // There is no length parameter, so new string(sbyte*) scans until the first zero byte; the
        // buffer must be null-terminated. A null pointer produces an empty string.
        raise_EventOnNoVideoNotify(new string(streamName), (int)(_reason));
    }
    public void onAppUplinkFlow(UInt32 _appid, UInt64 _uid,
        UInt32 _flow, UInt32 _publishRate)
    {
        // The appid, flow and publish rate are each cast from UInt32 to int, and the uid from
        // UInt64 to Int64.
        raise_EventOnAppUplinkFlow((int)_appid, (Int64)_uid, (int)_flow, (int)_publishRate);
    }
    unsafe public void onStatisticalReport(UInt32 _type, UInt64 _uid,
        void* _report)
    {
        // The report pointer is dropped, so subscribers get only the type and uid along with
        // IntPtr.Zero.
        raise_EventOnStatisticalReport((int)_type, (Int64)_uid,IntPtr.Zero);
    }
    unsafe public void onAudioPlaybackData(UInt32 _channelCount, UInt32 _sampleRate,
        byte* data, int len)
    {
        // The samples are copied into a managed array so subscribers can keep them after the
        // callback returns; the native buffer stays with the caller. A len of 0 gives an empty
        // array, and a negative len throws before any copy.
        byte[] bData = new byte[len];
        Marshal.Copy((IntPtr)(data),bData,0,len);
        raise_EventOnAudioPlaybackData((int)_channelCount, (int)_sampleRate, bData);
    }
    public void onNoAvailable(UInt32 _appId, UInt64 _uid, UInt64 _sid)
    {
        raise_EventOnNoAvailable((int)_appId, (Int64)_uid, (Int64)_sid);
    }

    public void onDelegateLog(string log)
    {
        // The log text is passed through as given, with no conversion.
        raise_EventProxyLog(log);
    }

    /// <summary>
    /// Standard dispose pattern: cleanup runs only when disposing is true. _releaseObj is the hook
    /// for that cleanup, and it does nothing in this class.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            _releaseObj();
        }
    }
    public void Dispose()
    {
        // SuppressFinalize runs after Dispose(true), so an exception during cleanup leaves
        // finalization registered.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public partial class HYMediaEngineProxy : EventHandlerWrapper, IDisposable
{
    /// <summary>
    /// The native pointers are explicitly set to null before initialization starts.
    /// </summary>
    public HYMediaEngineProxy()
    {
        unsafe
        {
            eventHandler_ = null;
            m_HYMediaEngine = null;
        };
        bool initialized = false;
        try
        {
            // If _initEnginer throws, initialized stays false. The finally block then runs
            // base.Dispose(true) before the exception reaches the caller, who never gets a
            // reference to dispose.
            _initEnginer();
            initialized = true;
        }
        finally
        {
            if (!initialized)
            {
                // This calls the base Dispose directly, not the override, so release is not run
                // for an engine that failed to initialize.
                base.Dispose(true);
            }
        }
    }
    void _dtorImpl()
    {
        release();
    }
    /// <summary>
    /// When disposing, release runs first inside a try, and the finally guarantees the base cleanup
    /// even if release throws. When finalizing, release is skipped and only false is forwarded,
    /// which the base ignores.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                _dtorImpl();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
    /// <summary>
    /// These are raw unmanaged pointers that the garbage collector neither tracks nor frees, so any
    /// cleanup of them has to come from release.
    /// </summary>
    unsafe CIHyMediaEngineEventHandler* eventHandler_;
    unsafe hymediasdk.IHYMediaEngine* m_HYMediaEngine;
}
