// Stand-in for the C++ standard library types (std) that Module1 reaches through pointers: plain
// layouts, and the string, iterator and vector members that its code calls.
using System;
using System.Runtime.InteropServices;

namespace std
{
    internal struct AnonymousEventPtr
    {
    }

    internal struct AuthCheckRegEventPtr
    {
    }

    internal struct AuxContainerAllocator
    {
    }

    internal struct Block
    {
    }

    internal struct CheckedIterator
    {
    }

    internal struct ErrorInfoAllocator
    {
    }

    internal struct ErrorInfoPtrAllocator
    {
    }

    internal struct EventAllocator
    {
    }

    internal struct EwNode
    {
    }

    internal struct ExNode
    {
    }

    internal struct FcNode
    {
    }

    internal struct FgNode
    {
    }

    internal struct FqNode
    {
    }

    internal struct FrNode
    {
    }

    internal struct FzNode
    {
    }

    internal struct GaNode
    {
    }

    internal struct GcNode
    {
    }

    internal struct GeNode
    {
    }

    internal struct JsonNodeAllocator
    {
    }

    internal struct JsonValuePtrAllocator
    {
    }

    internal struct JsonValuePtrPtrAllocator
    {
    }

    internal struct KickOffEventPtr
    {
    }

    internal struct LoginEventPtr
    {
    }

    internal struct NativeState
    {
    }

    internal struct NativeStateBase
    {
        internal int _state;
    }

    internal struct NextVerifyAllocator
    {
    }

    internal struct NextVerifyIteratorBase
    {
    }

    internal struct NextVerifyIteratorCore
    {
    }

    internal struct NextVerifyIteratorRef
    {
    }

    internal struct ProxyAllocator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RecordIterator
    {
    }

    internal struct RecordVector
    {
    }

    internal struct RefreshPicEventPtr
    {
    }

    internal struct RegisterEventPtr
    {
    }

    internal struct SendSmsEventPtr
    {
    }

    internal struct TimeoutEventPtr
    {
    }

    internal struct UserInfoAllocator
    {
    }

    internal struct UserInfoIteratorBase
    {
    }

    internal struct UserInfoIteratorCore
    {
    }

    internal struct UserInfoIteratorRef
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Aux_cont
    {
    }

    internal struct _Container_base_aux
    {
    }

    internal struct _Fac_node
    {
    }

    internal struct _Iterator_base_aux
    {
    }

    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    internal struct _Range_checked_iterator_tag
    {
    }

    internal struct _Unchanged_checked_iterator_base_type_tag
    {
    }

    internal struct _Undefined_move_tag
    {
    }

    internal struct am
    {
    }

    internal struct ap
    {
    }

    internal struct aq
    {
    }

    internal struct ar
    {
    }

    internal struct dz
    {
    }

    internal struct eb
    {
    }

    internal struct exception
    {
    }

    internal struct forward_iterator_tag
    {
    }

    internal struct fv
    {
    }

    internal struct ios_base
    {
    }

    internal struct logic_error
    {
    }

    internal struct pd
    {
    }

    internal struct pi
    {
    }

    internal struct random_access_iterator_tag
    {
    }

    internal struct runtime_error
    {
    }

    internal class locale
    {
        internal struct facet
        {
        }
    }

    /// <summary>
    /// A C++ string of the 32-bit layout (28 bytes), reached only through the C++ library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct basic_string
    {
    }

    internal unsafe struct AnsiString
    {
        internal sbyte* _Ptr;
        internal uint _Mysize;
    }

    internal unsafe struct RefreshPicEventHolder
    {
        internal udbauth.RefreshPicEvent* _Ptr;
    }

    internal unsafe struct KickOffEventHolder
    {
        internal udbauth.KickOffEvent* _Ptr;
    }

    internal unsafe struct SendSmsEventHolder
    {
        internal udbauth.SendSmsEvent* _Ptr;
    }

    internal unsafe struct RegisterEventHolder
    {
        internal udbauth.RegisterEvent* _Ptr;
    }

    internal unsafe struct AuthCheckRegEventHolder
    {
        internal udbauth.AuthCheckRegEvent* _Ptr;
    }

    internal struct FlagCollection
    {
        internal uint _Mysize;
    }

    internal struct GroupCollection
    {
        internal uint _Mysize;
    }

    /// <summary>
    /// A vector: its container word first (what its iterators bind to), then its allocator and the
    /// first, last and end-of-storage pointers.
    /// </summary>
    internal unsafe struct UserInfoVector
    {
        internal int _Myownedaux;
        internal UserInfoAllocator _Alval;
        internal udbauth.YYUserInfo* _Myfirst;
        internal udbauth.YYUserInfo* _Mylast;
        internal udbauth.YYUserInfo* _Myend;
    }

    internal unsafe struct NextVerifyVector
    {
        internal int _Myownedaux;
        internal NextVerifyAllocator _Alval;
        internal udbauth.NextVerify* _Myfirst;
        internal udbauth.NextVerify* _Mylast;
        internal udbauth.NextVerify* _Myend;
    }

    /// <summary>
    /// An iterator: the container word it is bound to, then its position at byte 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal unsafe struct UserInfoIterator
    {
        internal int _Mycont;
        internal udbauth.YYUserInfo* _Myptr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal unsafe struct NextVerifyIterator
    {
        internal int _Mycont;
        internal udbauth.NextVerify* _Myptr;
    }
}

internal partial class Module1
{
    internal static unsafe sbyte* GetStringData(std.AnsiString* s)
    {
        return s->_Ptr;
    }

    internal static unsafe void AssignFromCString(std.AnsiString* s, sbyte* text)
    {
        AssignStringBytes(s, text, strlen(text));
    }

    internal static unsafe void AssignAnsiString(std.AnsiString* s, std.AnsiString* other)
    {
        AssignStringBytes(s, other->_Ptr, other->_Mysize);
    }

    /// <summary>
    /// The string owns a zero-terminated copy of the bytes; its old block is freed.
    /// </summary>
    static unsafe void AssignStringBytes(std.AnsiString* s, sbyte* data, uint size)
    {
        sbyte* copy = (sbyte*)@new(size + 1);
        Buffer.MemoryCopy(data, copy, size, size);
        copy[size] = 0;
        delete(s->_Ptr);
        s->_Ptr = copy;
        s->_Mysize = size;
    }

    internal static unsafe void DestroyAnsiString(std.AnsiString* s)
    {
        delete(s->_Ptr);
        s->_Ptr = null;
        s->_Mysize = 0;
    }

    internal static unsafe void ReleaseNativeStateBase(std.NativeStateBase* state)
    {
        state->_state = 0;
    }

    /// <summary>
    /// An iterator's container word is a 4-byte GCHandle (Mono's handles fit) to the address of
    /// the container it is bound to.
    /// </summary>
    internal static unsafe std._Container_base_aux* GetIteratorContainer(std._Iterator_base_aux* iterator)
    {
        return (std._Container_base_aux*)(IntPtr)GCHandle.FromIntPtr((IntPtr)(*(int*)iterator)).Target;
    }

    internal static unsafe void InitRecordIterator(std.RecordIterator* iterator, int ptr, std._Container_base_aux* container)
    {
        BindIteratorToContainer((std._Iterator_base_aux*)iterator, container);
        *(int*)((nint)iterator + 4) = ptr;
    }

    internal static unsafe uint GetMaxSize(std.NextVerifyVector* vector)
    {
        return GetNextVerifyMaxSize(vector);
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException here. The C++ vector throws std::length_error with this
    /// message when it would grow past its maximum size.
    /// </summary>
    internal static void ThrowLengthError()
    {
        throw new ArgumentOutOfRangeException("_Capacity", "vector<T> too long");
    }

    internal static void ThrowVectorTooLong()
    {
        ThrowLengthError();
    }

    internal static unsafe void DestroyFzNode(std.FzNode* node)
    {
        delete(node);
    }

    internal static unsafe void DestroyGaNode(std.GaNode* node)
    {
        delete(node);
    }

    internal static unsafe void DestroyGcNode(std.GcNode* node)
    {
        delete(node);
    }

    internal static unsafe void DestroyGeNode(std.GeNode* node)
    {
        delete(node);
    }
}
