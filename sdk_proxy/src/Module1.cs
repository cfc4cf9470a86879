using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static int main(string[] args)
    {
        Console.WriteLine("Hello World");
        return 0;
    }

    /// <summary>
    /// Entry point; it delegates to main, so the process always prints the greeting and exits with
    /// code 0.
    /// </summary>
    internal static int Main(string[] args) => main(args);

    /// <summary>
    /// The body is empty, so the format string and arguments are discarded and nothing is logged.
    /// </summary>
    internal static void TestLog(string format, object args)
    {
    }

    /// <summary>
    /// Every Dispatch method follows the same pattern: find the wrapper from the handler, then call
    /// one of its callbacks with the arguments unchanged, so pointer arguments are passed through
    /// without copying or checking them here.
    /// </summary>
    unsafe internal static void DispatchMediaSdkReady(CIHyMediaEngineEventHandler* handler, ulong _sid, ulong _subSid, uint _state)
    {
        // The wrapper's GCHandle slot sits 4 bytes into the native handler; a handler whose slot
        // was never filled by AllocWrapperHandle, or was already freed, cannot be resolved.
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onMediaSdkReady(_sid, _subSid, _state);
    }

    unsafe internal static void DispatchVideoLinkInfo(CIHyMediaEngineEventHandler* handler, uint _appId, ulong _sid, uint _logined, uint _proxyIp, ushort _proxyPort, sbyte* _rawData, uint _rawSize)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onVideoLinkInfoNotity(_appId, _sid, _logined, _proxyIp, _proxyPort, _rawData, _rawSize);
    }

    unsafe internal static void DispatchVideoStreamArrived(CIHyMediaEngineEventHandler* handler, ulong groupId, ulong streamId, ulong publishId, ulong sid, uint autoSubscribe, sbyte* _streamName, uint _streamNameSize)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onVideoStreamArrived(groupId, streamId, publishId, sid, autoSubscribe, _streamName, _streamNameSize);
    }

    unsafe internal static void DispatchVideoStreamClosed(CIHyMediaEngineEventHandler* handler, ulong groupId, ulong streamId, ulong publishId, ulong sid)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onVideoStreamClosed(groupId, streamId, publishId, sid);
    }

    unsafe internal static void DispatchVideoStreamRetry(CIHyMediaEngineEventHandler* handler, ulong groupId, ulong streamId, ulong publishId, ulong sid, sbyte* _streamName, uint _streamNameSize)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onVideoStreamRetry(groupId, streamId, publishId, sid, _streamName, _streamNameSize);
    }

    unsafe internal static void DispatchPublishReady(CIHyMediaEngineEventHandler* handler, uint _status, uint _type)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onPublishReady(_status, _type);
    }

    unsafe internal static void DispatchAudioLinkStatus(CIHyMediaEngineEventHandler* handler, uint _state, uint _ip, ushort _port, void* _rawData, uint _rawSize)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioLinkStatus(_state, _ip, _port, _rawData, _rawSize);
    }

    unsafe internal static void DispatchAudioPublishStatus(CIHyMediaEngineEventHandler* handler, uint _status)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioPublishStatus(_status);
    }

    unsafe internal static void DispatchAudioStreamStarted(CIHyMediaEngineEventHandler* handler, ulong _uid)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioStreamStarted(_uid);
    }

    unsafe internal static void DispatchAudioStreamStopped(CIHyMediaEngineEventHandler* handler, ulong _uid)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioStreamStoped(_uid);
    }

    unsafe internal static void DispatchAudioVolumeArrived(CIHyMediaEngineEventHandler* handler, ulong _uid, int _volume)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioVolumeArrived(_uid, _volume);
    }

    unsafe internal static void DispatchAudioRenderVolume(CIHyMediaEngineEventHandler* handler, ulong _uid, uint _Volume)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioRenderVolume(_uid, _Volume);
    }

    unsafe internal static void DispatchAudioCaptureVolume(CIHyMediaEngineEventHandler* handler, uint _volume)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioCaptureVolume(_volume);
    }

    unsafe internal static void DispatchAudioLinkStatics(CIHyMediaEngineEventHandler* handler, uint _rtt, uint _upSendNum, uint _upRecvNum, uint _downSendNum, uint _downRecvNum, uint _state)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioLinkStatics(_rtt, _upSendNum, _upRecvNum, _downSendNum, _downRecvNum, _state);
    }

    unsafe internal static void DispatchPlayAudioState(CIHyMediaEngineEventHandler* handler, ulong _speakerUid, uint _playFrameCount, uint _lossFrameCount, uint _discardFrameCount, uint _duration)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onPlayAudioStateNotify(_speakerUid, _playFrameCount, _lossFrameCount, _discardFrameCount, _duration);
    }

    unsafe internal static void DispatchChannelAudioState(CIHyMediaEngineEventHandler* handler, uint _state)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onChannelAudioStateNotify(_state);
    }

    unsafe internal static void DispatchNoVideo(CIHyMediaEngineEventHandler* handler, sbyte* _streamName, uint _reason)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onNoVideoNotify(_streamName, _reason);
    }

    unsafe internal static void DispatchAppUplinkFlow(CIHyMediaEngineEventHandler* handler, uint _appid, ulong _uid, uint _flow, uint _publishRate)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAppUplinkFlow(_appid, _uid, _flow, _publishRate);
    }

    unsafe internal static void DispatchStatisticalReport(CIHyMediaEngineEventHandler* handler, uint _type, ulong _uid, void* _report)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onStatisticalReport(_type, _uid, _report);
    }

    unsafe internal static void DispatchAudioPlaybackData(CIHyMediaEngineEventHandler* handler, uint _channelCount, uint _sampleRate, byte* _data, int _len)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onAudioPlaybackData(_channelCount, _sampleRate, _data, _len);
    }

    unsafe internal static void DispatchNoAvailable(CIHyMediaEngineEventHandler* handler, uint _appId, ulong _uid, ulong _sid)
    {
        EventHandlerWrapper eventHandlerWrapper = GetWrapper((EventHandlerSlot*)((byte*)handler + 4));
        eventHandlerWrapper.onNoAvailable(_appId, _uid, _sid);
    }

    /// <summary>
    /// This event is accepted and deliberately dropped: no wrapper is looked up and the volume
    /// value is ignored.
    /// </summary>
    unsafe internal static void DispatchVolumeNoop(CIHyMediaEngineEventHandler* handler, uint volume)
    {
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps the wrapper alive and reachable from native memory
    /// until FreeWrapperHandle is called. The handle is written as a pointer-sized value into the
    /// slot, and the slot is returned so the call can be used inside an initialization expression.
    /// </summary>
    unsafe internal static EventHandlerSlot* AllocWrapperHandle(EventHandlerSlot* _object, EventHandlerWrapper t)
    {
        IntPtr item = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)_object = item;
        return _object;
    }

    [DebuggerStepThrough]
    unsafe internal static void FreeWrapperHandle(EventHandlerSlot* _object)
    {
        // The handle must come from AllocWrapperHandle and must not have been freed already;
        // zeroing the slot afterwards marks it empty, so a later GetWrapper fails rather than
        // reaching a freed handle.
        IntPtr intPtr = *(IntPtr*)_object;
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(IntPtr*)_object = IntPtr.Zero;
    }

    unsafe internal static EventHandlerWrapper GetWrapper(EventHandlerSlot* _object)
    {
        // Converting a zero pointer to a GCHandle throws, so this only works while the slot holds
        // a live handle from AllocWrapperHandle.
        IntPtr intPtr = *(IntPtr*)_object;
        GCHandle gcHandle = (GCHandle)intPtr;
        return (EventHandlerWrapper)gcHandle.Target;
    }

    /// <summary>
    /// Returns the same Varstr pointer after filling it, so initialization can be chained.
    /// </summary>
    unsafe internal static Varstr* InitVarstr(Varstr* varstr, sbyte* data, uint size)
    {
        SetVarstr(varstr, data, size);
        return varstr;
    }

    /// <summary>
    /// Layout: the data pointer sits at offset 0 and the 32-bit size follows right after it, at
    /// offset 4 in a 32-bit process and 8 in a 64-bit one. Only the pointer is stored, so the
    /// caller keeps ownership of the bytes.
    /// </summary>
    unsafe internal static void SetVarstr(Varstr* varstr, sbyte* data, uint size)
    {
        *(sbyte**)varstr = data;
        *(uint*)((byte*)varstr + sizeof(void*)) = size;
    }

    unsafe internal static sbyte* GetVarstrData(Varstr* varstr)
    {
        return *(sbyte**)varstr;
    }

    unsafe internal static uint GetVarstrSize(Varstr* varstr)
    {
        return *(uint*)((byte*)varstr + sizeof(void*));
    }

    unsafe internal static sbyte* GetPackBufferData(PackBuffer* buffer)
    {
        return GetPackBufferBaseData((PackBufferBase*)buffer);
    }

    unsafe internal static uint GetPackBufferSize(PackBuffer* buffer)
    {
        return GetPackBufferBaseSize((PackBufferBase*)buffer);
    }

    /// <summary>
    /// The bool is marshalled as a single byte, so native callers see 1 or 0 rather than a 4-byte
    /// value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ReservePackBuffer(PackBuffer* buffer, uint n)
    {
        return ReservePackBufferBase((PackBufferBase*)buffer, n, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool WritePackBuffer(PackBuffer* buffer, sbyte* data, uint size)
    {
        return AppendPackBufferBase((PackBufferBase*)buffer, data, size);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool ReplacePackBuffer(PackBuffer* buffer, uint pos, sbyte* rep, uint n)
    {
        return ReplacePackBufferBase((PackBufferBase*)buffer, pos, rep, n);
    }

    /// <summary>
    /// Returns the value unchanged; the pack argument is not read.
    /// </summary>
    unsafe internal static ushort KeepUInt16(Pack* pack, ushort i16)
    {
        return i16;
    }

    unsafe internal static uint KeepUInt32(Pack* pack, uint i32)
    {
        return i32;
    }

    unsafe internal static ulong KeepUInt64(Pack* pack, ulong i64)
    {
        return i64;
    }

    unsafe internal static sbyte* GetPackCursor(Pack* pack)
    {
        // The Pack holds its buffer pointer at offset 4 and a write offset right after it (offset 8
        // in a 32-bit process), so the cursor is the buffer start plus that offset.
        return GetPackBufferData(*(PackBuffer**)((byte*)pack + 4)) + *(int*)((byte*)pack + 4 + sizeof(void*));
    }

    /// <summary>
    /// Remaining space is the value GetPackBufferSize returns minus the write offset stored after
    /// the buffer pointer.
    /// </summary>
    unsafe internal static uint GetPackRemaining(Pack* pack)
    {
        return GetPackBufferSize(*(PackBuffer**)((byte*)pack + 4)) - *(uint*)((byte*)pack + 4 + sizeof(void*));
    }

    /// <summary>
    /// On a failed append the error byte after the write offset (offset 12 in a 32-bit process) is
    /// set to 1, and the pack is still returned so chained writes carry on.
    /// </summary>
    unsafe internal static Pack* WritePackBytes(Pack* pack, void* s, uint n)
    {
        if (!WritePackBuffer(*(PackBuffer**)((byte*)pack + 4), (sbyte*)s, n))
        {
            *((byte*)pack + 8 + sizeof(void*)) = 1;
        }
        return pack;
    }

    unsafe internal static Pack* WritePackString(Pack* pack, NativeStringBuffer* s)
    {
        return WritePackBlob(pack, (void*)GetNativeStringData(s), GetNativeStringSize(s));
    }

    /// <summary>
    /// Writes a 16-bit length prefix followed by the bytes, so a blob can hold at most 65535 bytes.
    /// </summary>
    unsafe internal static Pack* WritePackBlob(Pack* pack, void* s, uint len)
    {
        // For example, a 70000-byte blob sets the error byte, then only a zero length prefix is
        // written and none of the data.
        if (len > ushort.MaxValue)
        {
            *((byte*)pack + 8 + sizeof(void*)) = 1;
            len = 0U;
        }
        return WritePackBytes(PushUInt16(pack, (ushort)len), s, len);
    }

    /// <summary>
    /// Overwrites bytes at an existing position instead of appending; a failure sets the same error
    /// byte as WritePackBytes.
    /// </summary>
    unsafe internal static uint ReplacePackBytes(Pack* pack, uint pos, void* data, uint rplen)
    {
        if (!ReplacePackBuffer(*(PackBuffer**)((byte*)pack + 4), pos, (sbyte*)data, rplen))
        {
            *((byte*)pack + 8 + sizeof(void*)) = 1;
        }
        // Returns the position just past the replaced range even on failure, e.g. pos 10 and rplen
        // 4 give 14, so successive replacements can be chained.
        return pos + rplen;
    }

    /// <summary>
    /// Like the Pack variants, these return the value unchanged and ignore the unpack argument.
    /// </summary>
    unsafe internal static ushort KeepUInt16Value(Unpack* unpack, ushort i16)
    {
        return i16;
    }

    unsafe internal static uint KeepUInt32Value(Unpack* unpack, uint i32)
    {
        return i32;
    }

    unsafe internal static ulong KeepUInt64Value(Unpack* unpack, ulong i64)
    {
        return i64;
    }

    /// <summary>
    /// The read pointer is stored at offset 4 and the remaining byte count right after it; both are
    /// consumed by ReadUnpackBytes.
    /// </summary>
    unsafe internal static void InitUnpack(Unpack* unpack, void* data, uint size)
    {
        *(void**)((byte*)unpack + 4) = data;
        *(uint*)((byte*)unpack + 4 + sizeof(void*)) = size;
    }

    unsafe internal static sbyte* ReadUnpackBytes(Unpack* unpack, uint* k)
    {
        // A read longer than what remains is cut down to the remainder and sets the error flag
        // after the size (byte 12 in a 32-bit process), so the returned pointer never points past
        // the end; *k reports how many bytes were actually taken.
        if (*(uint*)((byte*)unpack + 4 + sizeof(void*)) < *k)
        {
            *((byte*)unpack + 8 + sizeof(void*)) = 1;
            *k = *(uint*)((byte*)unpack + 4 + sizeof(void*));
        }
        // Example: with 5 bytes left and *k of 8, *k becomes 5, the error byte is set, the pointer
        // advances 5 bytes and the remaining count drops to 0.
        sbyte* result = *(sbyte**)((byte*)unpack + 4);
        *(sbyte**)((byte*)unpack + 4) = result + *k;
        *(uint*)((byte*)unpack + 4 + sizeof(void*)) = *(uint*)((byte*)unpack + 4 + sizeof(void*)) - *k;
        return result;
    }

    unsafe internal static uint GetUnpackRemaining(Unpack* unpack)
    {
        return *(uint*)((byte*)unpack + 4 + sizeof(void*));
    }

    unsafe internal static Pack* WriteUInt8(Pack* p, byte i8)
    {
        PushUInt8(p, i8);
        return p;
    }

    unsafe internal static Pack* WriteUInt16(Pack* p, ushort i16)
    {
        PushUInt16(p, i16);
        return p;
    }

    unsafe internal static Pack* WriteUInt32(Pack* p, uint i32)
    {
        PushUInt32(p, i32);
        return p;
    }

    unsafe internal static Pack* WriteUInt64(Pack* p, ulong i64)
    {
        PushUInt64(p, i64);
        return p;
    }

    unsafe internal static Pack* WriteString(Pack* p, NativeStringBuffer* str)
    {
        WritePackString(p, str);
        return p;
    }

    unsafe internal static Unpack* ReadUInt32(Unpack* p, uint* i32)
    {
        *i32 = PopUInt32(p);
        return p;
    }

    unsafe internal static Unpack* ReadUInt64(Unpack* p, ulong* i64)
    {
        *i64 = PopUInt64(p);
        return p;
    }

    unsafe internal static Unpack* ReadUInt16(Unpack* p, ushort* i16)
    {
        *i16 = PopUInt16(p);
        return p;
    }

    unsafe internal static Unpack* ReadUInt8(Unpack* p, byte* i8)
    {
        *i8 = PopUInt8(p);
        return p;
    }

    unsafe internal static PackBuffer* InitPackBuffer(PackBuffer* buffer)
    {
        InitPackBufferBase((PackBufferBase*)buffer);
        return buffer;
    }

    unsafe internal static void DestroyPackBuffer(PackBuffer* buffer)
    {
        DestroyPackBufferBase((PackBufferBase*)buffer);
    }

    /// <summary>
    /// Wire order: the byte at offset 4, the 16-bit value at 6, then the 64-bit value at 8;
    /// UnpackPresenterLiveParam must read in the same order.
    /// </summary>
    unsafe internal static void PackPresenterLiveParam(PresenterLiveParam* param, Pack* pk)
    {
        WriteUInt64(WriteUInt16(WriteUInt8(pk, *((byte*)param + 4)), *(ushort*)((byte*)param + 6)), *(ulong*)((byte*)param + 8));
    }

    unsafe internal static void UnpackPresenterLiveParam(PresenterLiveParam* param, Unpack* up)
    {
        ReadUInt64(ReadUInt16(ReadUInt8(up, (byte*)param + 4), (ushort*)((byte*)param + 6)), (ulong*)((byte*)param + 8));
    }

    unsafe internal static void ReleasePresenterLiveParam(PresenterLiveParam* param)
    {
        ReleaseMarshallable((Marshallable*)param);
    }

    /// <summary>
    /// Compares the 18 raw bytes from offset 4 to 22, which cover exactly the six fields
    /// PackStreamGroupID writes. memcmp orders them byte by byte, so multi-byte fields compare in
    /// memory order, not numerically.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool LessStreamGroupID(StreamGroupID* group, StreamGroupID* other)
    {
        return memcmp((void*)((byte*)group + 4), (void*)((byte*)other + 4), 18U) < 0;
    }

    unsafe internal static void PackStreamGroupID(StreamGroupID* group, Pack* p)
    {
        // Wire order: bytes at 4 and 5, 16-bit at 6, 64-bit at 8, 32-bit at 16, 16-bit at 20,
        // which makes 18 bytes in all. UnpackStreamGroupID reads them back in the same sequence.
        WriteUInt16(WriteUInt32(WriteUInt64(WriteUInt16(WriteUInt8(WriteUInt8(p, *((byte*)group + 4)), *((byte*)group + 5)), *(ushort*)((byte*)group + 6)), *(ulong*)((byte*)group + 8)), *(uint*)((byte*)group + 16)), *(ushort*)((byte*)group + 20));
    }

    unsafe internal static void UnpackStreamGroupID(StreamGroupID* group, Unpack* p)
    {
        ReadUInt16(ReadUInt32(ReadUInt64(ReadUInt16(ReadUInt8(ReadUInt8(p, (byte*)group + 4), (byte*)group + 5), (ushort*)((byte*)group + 6)), (ulong*)((byte*)group + 8)), (uint*)((byte*)group + 16)), (ushort*)((byte*)group + 20));
    }

    /// <summary>
    /// Wire order: the 32-bit value at 4, the address lists at 8 and at 32, then the address info
    /// at 56.
    /// </summary>
    unsafe internal static void PackSlaveProxyInfo(SlaveProxyInfo* info, Pack* pk)
    {
        WriteUInt32(pk, *(uint*)((byte*)info + 4));
        WriteProxyAddressList(pk, (ProxyAddressList*)((byte*)info + 8));
        WriteProxyAddressList(pk, (ProxyAddressList*)((byte*)info + 32));
        WriteProxyAddressInfo(pk, (ProxyAddressInfo*)((byte*)info + 56));
    }

    /// <summary>
    /// Fields are written in ascending offset order. The nested list at 20 and the marshallable at
    /// 44 are written through their own writers, so their wire size depends on their contents.
    /// </summary>
    unsafe internal static void PackProxyListRequest(PPresenterGetProxyListReq* info, Pack* pk)
    {
        WriteUInt8(WriteUInt64(pk, *(ulong*)((byte*)info + 8)), *((byte*)info + 16));
        WriteProxyIdList(pk, (ProxyIdList*)((byte*)info + 20));
        // The marshallable at 44 goes first, then the byte at 80 and the four 32-bit values at 84,
        // 88, 92 and 96, in that order.
        WriteUInt32(WriteUInt32(WriteUInt32(WriteUInt32(WriteUInt8(WriteMarshallable(pk, (Marshallable*)((byte*)info + 44)), *((byte*)info + 80)), *(uint*)((byte*)info + 84)), *(uint*)((byte*)info + 88)), *(uint*)((byte*)info + 92)), *(uint*)((byte*)info + 96));
        WriteUInt64(WriteUInt32(pk, *(uint*)((byte*)info + 100)), *(ulong*)((byte*)info + 104));
    }

    unsafe internal static void ReleaseDxObject(DxObject* dxObject)
    {
        ReleaseDxBase((DxBase*)dxObject);
    }

    /// <summary>
    /// The flag at offset 4 is written as its raw byte, followed by two 16-bit values at 6 and 8
    /// and a 32-bit value at 12.
    /// </summary>
    unsafe internal static void PackFuzzyQueryParam(FuzzyQueryParam* info, Pack* pk)
    {
        WriteUInt32(WriteUInt16(WriteUInt16(WriteUInt8(pk, *((byte*)info + 4)), *(ushort*)((byte*)info + 6)), *(ushort*)((byte*)info + 8)), *(uint*)((byte*)info + 12));
    }

    unsafe internal static void UnpackFuzzyQueryParam(FuzzyQueryParam* info, Unpack* up)
    {
        bool flag;
        // Only a byte equal to 1 becomes true; 0, 2 or 255 all become false, so the flag is
        // normalized before being stored.
        if (PopUInt8(up) == 1)
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        *(bool*)((byte*)info + 4) = flag;
        ReadUInt32(ReadUInt16(ReadUInt16(up, (ushort*)((byte*)info + 6)), (ushort*)((byte*)info + 8)), (uint*)((byte*)info + 12));
    }
}
