// Stand-in for the login SDK (udbauth), a sign-in service that is not rebuilt here: its event and
// record types as Module1 lays them out, and the members that allocate, fill, copy and destroy them.
// It signs no one in.
using System.Runtime.InteropServices;

namespace udbauth
{
    /// <summary>
    /// An error: its code at 0, its message at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct AuthError
    {
        internal int _code;
        internal std.AnsiString _message;
    }

    internal struct AuthBaseEvent
    {
        internal AuthError _error;
    }

    internal struct LoginEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct TimeoutEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct RefreshPicEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct KickOffEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct AnonymousEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct SendSmsEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct RegisterEvent
    {
        internal AuthBaseEvent _base;
    }

    internal struct AuthCheckRegEvent
    {
        internal AuthBaseEvent _base;
    }

    /// <summary>
    /// 128 bytes, as the vector code counts them.
    /// </summary>
    internal struct NextVerify
    {
        internal uint _teamID;
        internal std.basic_string _teamAccount;
        internal std.basic_string _teamPhone;
        internal std.basic_string _teamName;
        internal int _setting_status;
        internal std.basic_string _app_name;
        internal uint _bel_union_id;
        internal uint _tmp_bel_union_id;
    }

    /// <summary>
    /// 172 bytes, as the record code counts them.
    /// </summary>
    internal struct YYUserInfo
    {
        internal std.basic_string sSex;
        internal std.basic_string sNick;
        internal std.basic_string sAccount;
        internal std.basic_string sUnionAccount;
        internal std.basic_string sAvatarUrl;
        internal std.basic_string sMemo;
        internal uint uStatus;
    }
}

internal partial class Module1
{
    /// <summary>
    /// An event's destructor frees its error message.
    /// </summary>
    internal static unsafe void LoginEventDestructor(udbauth.LoginEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void TimeoutEventDestructor(udbauth.TimeoutEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void RefreshPicEventDestructor(udbauth.RefreshPicEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void KickOffEventDestructor(udbauth.KickOffEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void AnonymousEventDestructor(udbauth.AnonymousEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void SendSmsEventDestructor(udbauth.SendSmsEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void RegisterEventDestructor(udbauth.RegisterEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe void AuthCheckRegEventDestructor(udbauth.AuthCheckRegEvent* e)
    {
        ReleaseAuthErrorMessage((udbauth.AuthError*)e);
    }

    internal static unsafe udbauth.RefreshPicEvent* PeekRefreshPicEvent(std.RefreshPicEventPtr* holder)
    {
        return (udbauth.RefreshPicEvent*)*(int*)holder;
    }

    internal static unsafe udbauth.KickOffEvent* PeekKickOffEvent(std.KickOffEventPtr* holder)
    {
        return (udbauth.KickOffEvent*)*(int*)holder;
    }

    internal static unsafe udbauth.SendSmsEvent* PeekSendSmsEvent(std.SendSmsEventPtr* holder)
    {
        return (udbauth.SendSmsEvent*)*(int*)holder;
    }

    internal static unsafe udbauth.RegisterEvent* PeekRegisterEvent(std.RegisterEventPtr* holder)
    {
        return (udbauth.RegisterEvent*)*(int*)holder;
    }

    internal static unsafe udbauth.AuthCheckRegEvent* PeekAuthCheckRegEvent(std.AuthCheckRegEventPtr* holder)
    {
        return (udbauth.AuthCheckRegEvent*)*(int*)holder;
    }

    /// <summary>
    /// The product of count and size is not checked for overflow here. The C++ allocator throws
    /// bad_alloc when that product would overflow.
    /// </summary>
    internal static unsafe udbauth.NextVerify* AllocateNextVerifies(uint count, void* hint)
    {
        return (udbauth.NextVerify*)@new(count * (uint)sizeof(udbauth.NextVerify));
    }

    internal static unsafe int AllocateNextVerify(std.NextVerifyAllocator* allocator, uint count)
    {
        return (int)AllocateNextVerifies(count, null);
    }

    internal static unsafe udbauth.YYUserInfo* AllocateUserInfos(uint count, void* hint)
    {
        return (udbauth.YYUserInfo*)@new(count * (uint)sizeof(udbauth.YYUserInfo));
    }

    internal static unsafe std._Aux_cont* AllocateAuxContainers(uint count, void* hint)
    {
        return (std._Aux_cont*)@new(count * (uint)sizeof(std._Aux_cont));
    }

    internal static unsafe void DeallocateNextVerify(std.NextVerifyAllocator* allocator, int ptr, uint count)
    {
        DeallocateNextVerifyBlock(allocator, (udbauth.NextVerify*)ptr, count);
    }

    /// <summary>
    /// A record's strings are the SDK's own: a copy takes them as they are, and destroying a
    /// record clears it.
    /// </summary>
    internal static unsafe void CopyConstructNextVerify(udbauth.NextVerify* ptr, udbauth.NextVerify* val)
    {
        *ptr = *val;
    }

    /// <summary>
    /// This is a byte copy, so both records share the string buffers. A C++ std::string copy gives
    /// the new record buffers of its own.
    /// </summary>
    internal static unsafe void CopyConstructUserInfo(udbauth.YYUserInfo* ptr, udbauth.YYUserInfo* val)
    {
        *ptr = *val;
    }

    /// <summary>
    /// Clears the fields without freeing the strings' buffers, which the C++ string destructors
    /// would free.
    /// </summary>
    internal static unsafe void DestroyNextVerifyMembers(udbauth.NextVerify* item)
    {
        *item = default;
    }

    internal static unsafe void DestroyUserInfoMembers(udbauth.YYUserInfo* item)
    {
        *item = default;
    }

    internal static unsafe void DestroyNextVerifyRange(std.NextVerifyVector* vector, int first, int last)
    {
        ConstructNextVerifyRange(vector, (udbauth.NextVerify*)first, (udbauth.NextVerify*)last);
    }

    internal static unsafe udbauth.NextVerify* DereferenceNextVerify(std.NextVerifyIterator* iterator)
    {
        return DereferenceNextVerifyIterator(iterator);
    }

    internal static unsafe void UninitializedFillNextVerify(udbauth.NextVerify* ptr, uint count, udbauth.NextVerify* val, std.NextVerifyAllocator* allocator)
    {
        for (uint i = 0; i < count; i++)
        {
            ConstructNextVerifyAt(allocator, ptr + i, val);
        }
    }

    internal static unsafe void UninitFillUserInfos(udbauth.YYUserInfo* ptr, uint count, udbauth.YYUserInfo* val, std.UserInfoAllocator* allocator)
    {
        for (uint i = 0; i < count; i++)
        {
            ConstructUserInfoAt(allocator, ptr + i, val);
        }
    }

    internal static unsafe udbauth.NextVerify* UninitCopyNextVerifyRange(udbauth.NextVerify* first, udbauth.NextVerify* last, udbauth.NextVerify* dest, std.NextVerifyAllocator* allocator)
    {
        for (; first != last; first++, dest++)
        {
            ConstructNextVerifyAt(allocator, dest, first);
        }
        return dest;
    }

    internal static unsafe udbauth.YYUserInfo* UninitCopyUserInfoRange(udbauth.YYUserInfo* first, udbauth.YYUserInfo* last, udbauth.YYUserInfo* dest, std.UserInfoAllocator* allocator)
    {
        for (; first != last; first++, dest++)
        {
            ConstructUserInfoAt(allocator, dest, first);
        }
        return dest;
    }

    internal static unsafe udbauth.NextVerify* MoveNextVerifiesUninit(udbauth.NextVerify* first, udbauth.NextVerify* last, udbauth.NextVerify* dest, std.NextVerifyAllocator* allocator)
    {
        return UninitMoveNextVerifies(first, last, dest, allocator, default, default);
    }

    internal static unsafe udbauth.YYUserInfo* MoveUserInfosUninit(udbauth.YYUserInfo* first, udbauth.YYUserInfo* last, udbauth.YYUserInfo* dest, std.UserInfoAllocator* allocator)
    {
        return UninitMoveUserInfos(first, last, dest, allocator, default, default);
    }
}
