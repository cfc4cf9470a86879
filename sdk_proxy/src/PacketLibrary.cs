using System;
using System.Runtime.InteropServices;

/// <summary>
/// The packet library's structs, laid out as in a 32-bit process: the helpers in Module1 read
/// their fields at the byte offsets they name. A Marshallable (and a DxBase) keeps its vtable slot
/// in the first 4 bytes.
/// </summary>
internal struct Marshallable
{
    internal int _vptr;
}

internal struct DxBase
{
    internal int _vptr;
}

internal struct DxObject
{
    internal DxBase _base;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct PresenterLiveParam
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct StreamGroupID
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct FuzzyQueryParam
{
}

/// <summary>
/// A list holds its count at offset 4 and a pointer to its items at offset 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ProxyAddressList
{
}

/// <summary>
/// An address holds its IP at offset 4 and its port at offset 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ProxyAddressInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ProxyIdList
{
}

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct SlaveProxyInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct PPresenterGetProxyListReq
{
}

/// <summary>
/// Pack: buffer pointer at 4, then the write offset and the error flag. Unpack: data pointer at 4,
/// then the size left and the error flag. Varstr: data pointer at 0, then the size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Pack
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Unpack
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Varstr
{
}

internal unsafe struct PackBufferBase
{
    internal sbyte* _data;
    internal uint _size;
    internal uint _capacity;
}

internal struct PackBuffer
{
    internal PackBufferBase _base;
}

internal unsafe struct NativeStringBuffer
{
    internal sbyte* _data;
    internal uint _size;
}

internal partial class Module1
{
    unsafe internal static void InitPackBufferBase(PackBufferBase* buffer)
    {
        buffer->_data = null;
        buffer->_size = 0;
        buffer->_capacity = 0;
    }

    unsafe internal static void DestroyPackBufferBase(PackBufferBase* buffer)
    {
        delete(buffer->_data);
        InitPackBufferBase(buffer);
    }

    unsafe internal static sbyte* GetPackBufferBaseData(PackBufferBase* buffer)
    {
        return buffer->_data;
    }

    unsafe internal static uint GetPackBufferBaseSize(PackBufferBase* buffer)
    {
        return buffer->_size;
    }

    /// <summary>
    /// Makes room for n more bytes (and spare beyond them), at least doubling the block; false
    /// when the block cannot be had.
    /// </summary>
    unsafe internal static bool ReservePackBufferBase(PackBufferBase* buffer, uint n, uint spare)
    {
        uint need = buffer->_size + n + spare;
        if (need <= buffer->_capacity)
        {
            return true;
        }
        uint capacity = Math.Max(need, buffer->_capacity * 2);
        sbyte* data = (sbyte*)@new(capacity);
        if (data == null)
        {
            return false;
        }
        Buffer.MemoryCopy(buffer->_data, data, capacity, buffer->_size);
        delete(buffer->_data);
        buffer->_data = data;
        buffer->_capacity = capacity;
        return true;
    }

    unsafe internal static bool AppendPackBufferBase(PackBufferBase* buffer, sbyte* data, uint size)
    {
        if (!ReservePackBufferBase(buffer, size, 0))
        {
            return false;
        }
        Buffer.MemoryCopy(data, buffer->_data + buffer->_size, size, size);
        buffer->_size += size;
        return true;
    }

    /// <summary>
    /// Overwrites n bytes at pos; false when they do not lie within the written bytes.
    /// </summary>
    unsafe internal static bool ReplacePackBufferBase(PackBufferBase* buffer, uint pos, sbyte* rep, uint n)
    {
        if ((ulong)pos + n > buffer->_size)
        {
            return false;
        }
        Buffer.MemoryCopy(rep, buffer->_data + pos, n, n);
        return true;
    }

    unsafe internal static sbyte* GetNativeStringData(NativeStringBuffer* s)
    {
        return s->_data;
    }

    unsafe internal static uint GetNativeStringSize(NativeStringBuffer* s)
    {
        return s->_size;
    }

    unsafe static Pack* WriteValue<T>(Pack* pack, T value) where T : unmanaged
    {
        return WritePackBytes(pack, &value, (uint)sizeof(T));
    }

    /// <summary>
    /// A short read gives 0; ReadUnpackBytes has set the error flag.
    /// </summary>
    unsafe static T ReadValue<T>(Unpack* unpack) where T : unmanaged
    {
        uint k = (uint)sizeof(T);
        sbyte* data = ReadUnpackBytes(unpack, &k);
        return k == sizeof(T) ? *(T*)data : default(T);
    }

    unsafe internal static Pack* PushUInt8(Pack* pack, byte i8)
    {
        return WriteValue(pack, i8);
    }

    unsafe internal static Pack* PushUInt16(Pack* pack, ushort i16)
    {
        return WriteValue(pack, KeepUInt16(pack, i16));
    }

    unsafe internal static Pack* PushUInt32(Pack* pack, uint i32)
    {
        return WriteValue(pack, KeepUInt32(pack, i32));
    }

    unsafe internal static Pack* PushUInt64(Pack* pack, ulong i64)
    {
        return WriteValue(pack, KeepUInt64(pack, i64));
    }

    unsafe internal static byte PopUInt8(Unpack* unpack)
    {
        return ReadValue<byte>(unpack);
    }

    unsafe internal static ushort PopUInt16(Unpack* unpack)
    {
        return KeepUInt16Value(unpack, ReadValue<ushort>(unpack));
    }

    unsafe internal static uint PopUInt32(Unpack* unpack)
    {
        return KeepUInt32Value(unpack, ReadValue<uint>(unpack));
    }

    unsafe internal static ulong PopUInt64(Unpack* unpack)
    {
        return KeepUInt64Value(unpack, ReadValue<ulong>(unpack));
    }

    /// <summary>
    /// An address list goes out as its count (u32), then each address: IP (u32), port (u16).
    /// </summary>
    unsafe internal static Pack* WriteProxyAddressList(Pack* pk, ProxyAddressList* list)
    {
        uint count = *(uint*)((byte*)list + 4);
        ProxyAddressInfo* items = *(ProxyAddressInfo**)((byte*)list + 8);
        PushUInt32(pk, count);
        for (uint i = 0; i < count; i++)
        {
            WriteProxyAddressInfo(pk, items + i);
        }
        return pk;
    }

    unsafe internal static Pack* WriteProxyAddressInfo(Pack* pk, ProxyAddressInfo* info)
    {
        return PushUInt16(PushUInt32(pk, *(uint*)((byte*)info + 4)), *(ushort*)((byte*)info + 8));
    }

    /// <summary>
    /// An id list goes out as its count (u32), then each id (u32).
    /// </summary>
    unsafe internal static Pack* WriteProxyIdList(Pack* pk, ProxyIdList* list)
    {
        uint count = *(uint*)((byte*)list + 4);
        uint* ids = *(uint**)((byte*)list + 8);
        PushUInt32(pk, count);
        for (uint i = 0; i < count; i++)
        {
            PushUInt32(pk, ids[i]);
        }
        return pk;
    }

    /// <summary>
    /// A Marshallable's vtable slot holds the number of its type, so a nested struct is written
    /// through its own Pack function.
    /// </summary>
    unsafe internal static Pack* WriteMarshallable(Pack* pk, Marshallable* m)
    {
        switch (m->_vptr)
        {
            case 1: PackPresenterLiveParam((PresenterLiveParam*)m, pk); break;
            case 2: PackStreamGroupID((StreamGroupID*)m, pk); break;
            case 3: PackFuzzyQueryParam((FuzzyQueryParam*)m, pk); break;
            case 4: PackSlaveProxyInfo((SlaveProxyInfo*)m, pk); break;
            case 5: PackProxyListRequest((PPresenterGetProxyListReq*)m, pk); break;
        }
        return pk;
    }

    /// <summary>
    /// Releasing a struct clears its vtable slot: it names no type afterwards.
    /// </summary>
    unsafe internal static void ReleaseMarshallable(Marshallable* m)
    {
        m->_vptr = 0;
    }

    unsafe internal static void ReleaseDxBase(DxBase* dx)
    {
        dx->_vptr = 0;
    }
}
