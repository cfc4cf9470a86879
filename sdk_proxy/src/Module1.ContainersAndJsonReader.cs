/*
 * Provides the low-level storage and parsing routines behind this module. It covers growable
 * arrays of user-info and next-verify records: raw blocks sized by fixed per-type limits,
 * bounds-checked iterators tied to an owning array, and element copy, fill and destroy loops. It
 * also covers pieces of a JSON reader: default parser features, skipping comment tokens, placing
 * comments, and scanning numbers and string bodies over a character buffer. Arrays keep three
 * pointers (first element, one past the last live element, end of capacity). Every iterator check
 * and release step relies on those three pointers.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Sets up empty storage for up to _Capacity records. All three pointers are cleared first, so
	/// a zero capacity returns false and leaves a null, empty array. A capacity above
	/// GetUserInfoMaxSize goes to ThrowVectorTooLong. Otherwise one block is allocated and _Mylast
	/// starts equal to _Myfirst, meaning no live elements yet. Example: capacity 4 gives _Myend =
	/// _Myfirst + 4 and size zero.
	/// </summary>
	internal static unsafe bool ReserveUserInfos(std.UserInfoVector* vector, UInt32 _Capacity)
	{
		vector->_Myfirst = null;
		vector->_Mylast = null;
		vector->_Myend = null;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (GetUserInfoMaxSize(vector) < _Capacity)
			{
				ThrowVectorTooLong();
			}
			else
			{
				vector->_Myfirst = AllocateUserInfoBlock(&vector->_Alval, _Capacity);
				vector->_Mylast = vector->_Myfirst;
				vector->_Myend = vector->_Myfirst + _Capacity;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Frees the array. Live elements in [_Myfirst, _Mylast) are destroyed before the block is
	/// returned, because freeing first would leave their members unreleased. The block size passed
	/// is the full capacity (_Myend - _Myfirst), not the live count.
	/// </summary>
	internal static unsafe void ReleaseUserInfos(std.UserInfoVector* vector)
	{
		if (vector->_Myfirst != null)
		{
			ConstructUserInfoRange(vector, vector->_Myfirst, vector->_Mylast);
			DeallocateUserInfoBlock(&vector->_Alval, vector->_Myfirst, (UInt32)(vector->_Myend - vector->_Myfirst));
		}
		// Pointers are cleared even when no block existed. A second call therefore finds _Myfirst
		// null and does nothing.
		vector->_Myfirst = null;
		vector->_Mylast = null;
		vector->_Myend = null;
	}

	/// <summary>
	/// Fills _Count uninitialised slots starting at _Ptr with copies of _Val. Returns one past the
	/// last filled slot, so with _Count 3 the caller gets _Ptr + 3 as the new end.
	/// </summary>
	internal static unsafe udbauth.YYUserInfo* FillUserInfos(std.UserInfoVector* vector, udbauth.YYUserInfo* _Ptr, UInt32 _Count, udbauth.YYUserInfo* _Val)
	{
		UninitFillUserInfos(_Ptr, _Count, _Val, &vector->_Alval);
		udbauth.YYUserInfo* result = _Ptr + _Count;
		return result;
	}

	/// <summary>
	/// The allocator helpers in this group return their first argument unchanged. The other operand
	/// is ignored, so assignment copies nothing.
	/// </summary>
	internal static unsafe std.UserInfoAllocator* GetAllocator(std.UserInfoAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe std.UserInfoAllocator* AssignAllocator(std.UserInfoAllocator* allocator, std.UserInfoAllocator* other)
	{
		return allocator;
	}

	internal static unsafe std.EventAllocator* AssignEventAllocator(std.EventAllocator* allocator, std.EventAllocator* other)
	{
		return allocator;
	}

	internal static unsafe std.JsonNodeAllocator* AssignJsonNodeAllocator(std.JsonNodeAllocator* allocator, std.JsonNodeAllocator* other)
	{
		return allocator;
	}

	/// <summary>
	/// Each event getter returns the raw pointer held in the holder without checking it, so the
	/// result may be null.
	/// </summary>
	internal static unsafe udbauth.RefreshPicEvent* GetRefreshPicEventPtr(std.RefreshPicEventHolder* holder)
	{
		udbauth.RefreshPicEvent* result = holder->_Ptr;
		return result;
	}

	internal static unsafe udbauth.KickOffEvent* GetKickOffEventPtr(std.KickOffEventHolder* holder)
	{
		udbauth.KickOffEvent* result = holder->_Ptr;
		return result;
	}

	internal static unsafe udbauth.SendSmsEvent* GetSendSmsEventPtr(std.SendSmsEventHolder* holder)
	{
		udbauth.SendSmsEvent* result = holder->_Ptr;
		return result;
	}

	/// <summary>
	/// Sets up the iterator through the checked NextVerify iterator code, so the same range
	/// validation applies.
	/// </summary>
	internal static unsafe std.NextVerifyIteratorRef* InitNextVerifyIteratorRef(std.NextVerifyIteratorRef* iterator, udbauth.NextVerify* _Ptr, std._Container_base_aux* _Pvector)
	{
		InitNextVerifyIterator((std.NextVerifyIterator*)iterator, _Ptr, _Pvector);
		return iterator;
	}

	internal static unsafe udbauth.NextVerify* GetNextVerifyCurrent(std.NextVerifyIteratorRef* iterator)
	{
		udbauth.NextVerify* result = DereferenceNextVerifyIterator((std.NextVerifyIterator*)iterator);
		return result;
	}

	internal static unsafe udbauth.RegisterEvent* GetRegisterEventPtr(std.RegisterEventHolder* holder)
	{
		udbauth.RegisterEvent* result = holder->_Ptr;
		return result;
	}

	internal static unsafe udbauth.AuthCheckRegEvent* GetAuthCheckRegEventPtr(std.AuthCheckRegEventHolder* holder)
	{
		udbauth.AuthCheckRegEvent* result = holder->_Ptr;
		return result;
	}

	/// <summary>
	/// The deallocators in this file ignore the count argument and release the whole block with a
	/// single delete.
	/// </summary>
	internal static unsafe void DeallocateAuxContainer(std.AuxContainerAllocator* allocator, std._Aux_cont* _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	internal static unsafe bool IsEmptyFlag(std.FlagCollection* collection)
	{
		return collection->_Mysize == 0;
	}

	internal static unsafe void DeallocateJsonValuePtrs(std.JsonValuePtrAllocator* allocator, Json.Value** _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	internal static unsafe void DeallocateJsonValuePtrPtrs(std.JsonValuePtrPtrAllocator* allocator, Json.Value*** _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Pointer-element destroy helpers forward to empty bodies. A pointer needs no per-element
	/// teardown, and the pointee is not freed.
	/// </summary>
	internal static unsafe void DestroyJsonValuePtrPtrs(std.JsonValuePtrPtrAllocator* allocator, Json.Value*** _Ptr)
	{
		NoOpJsonValuePtrPtrs(_Ptr);
	}

	internal static unsafe bool IsEmptyGroup(std.GroupCollection* collection)
	{
		return collection->_Mysize == 0;
	}

	internal static unsafe void DeallocateErrorInfos(std.ErrorInfoAllocator* allocator, Json.Reader.ErrorInfo* _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	internal static unsafe void DeallocateErrorInfoPtrs(std.ErrorInfoPtrAllocator* allocator, Json.Reader.ErrorInfo** _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	internal static unsafe void DestroyErrorInfoPtrs(std.ErrorInfoPtrAllocator* allocator, Json.Reader.ErrorInfo** _Ptr)
	{
		NoOpErrorInfoPtrs(_Ptr);
	}

	internal static unsafe UInt32 GetNextVerifyMaxSize(std.NextVerifyVector* vector)
	{
		UInt32 result = GetNextVerifyMaxCount(&vector->_Alval);
		return result;
	}

	/// <summary>
	/// Despite the name, this tears down every element in [_First, _Last) through
	/// UninitDestroyNextVerifies. ReleaseUserInfos's counterpart uses the same pattern before
	/// freeing a block.
	/// </summary>
	internal static unsafe void ConstructNextVerifyRange(std.NextVerifyVector* vector, udbauth.NextVerify* _First, udbauth.NextVerify* _Last)
	{
		UninitDestroyNextVerifies(_First, _Last, &vector->_Alval, default);
	}

	internal static unsafe void DeallocateNextVerifyBlock(std.NextVerifyAllocator* allocator, udbauth.NextVerify* _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	internal static unsafe udbauth.NextVerify* AllocateNextVerifyBlock(std.NextVerifyAllocator* allocator, UInt32 _Count)
	{
		udbauth.NextVerify* result = AllocateNextVerifies(_Count, null);
		return result;
	}

	internal static unsafe UInt32 GetUserInfoMaxSize(std.UserInfoVector* vector)
	{
		UInt32 result = GetUserInfoMaxCount(&vector->_Alval);
		return result;
	}

	/// <summary>
	/// Like the next-verify version, this walks [_First, _Last) and destroys each element. It does
	/// not copy anything.
	/// </summary>
	internal static unsafe void ConstructUserInfoRange(std.UserInfoVector* vector, udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last)
	{
		UninitCopyUserInfos(_First, _Last, &vector->_Alval, default);
	}

	internal static unsafe void DeallocateUserInfoBlock(std.UserInfoAllocator* allocator, udbauth.YYUserInfo* _Ptr, UInt32 count)
	{
		delete(_Ptr);
	}

	internal static unsafe udbauth.YYUserInfo* AllocateUserInfoBlock(std.UserInfoAllocator* allocator, UInt32 _Count)
	{
		udbauth.YYUserInfo* result = AllocateUserInfos(_Count, null);
		return result;
	}

	internal static unsafe std.ProxyAllocator* AssignProxyAllocator(std.ProxyAllocator* allocator, std.ProxyAllocator* other)
	{
		return allocator;
	}

	/// <summary>
	/// Binds a fresh iterator to a next-verify array at _Ptr. The base is reset first so no stale
	/// container link survives. _Ptr may be anywhere from _Myfirst to _Mylast inclusive. The end
	/// position is a legal iterator even though it cannot be dereferenced. A null container or an
	/// out-of-range pointer goes to _invalid_parameter_noinfo.
	/// </summary>
	internal static unsafe std.NextVerifyIterator* InitNextVerifyIterator(std.NextVerifyIterator* iterator, udbauth.NextVerify* _Ptr, std._Container_base_aux* _Pvector)
	{
		NormalizeNextVerifyIteratorBase((std.NextVerifyIteratorBase*)iterator);
		std.NextVerifyVector* vector = (std.NextVerifyVector*)_Pvector;
		if (_Pvector == null || vector->_Myfirst > _Ptr || !(_Ptr <= vector->_Mylast))
		{
			_invalid_parameter_noinfo();
		}
		BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
		iterator->_Myptr = _Ptr;
		return iterator;
	}

	/// <summary>
	/// Dereferencing requires a valid iterator strictly before _Mylast. Example: in a 3-element
	/// array, index 2 is allowed and index 3 (the end) is rejected.
	/// </summary>
	internal static unsafe udbauth.NextVerify* DereferenceNextVerifyIterator(std.NextVerifyIterator* iterator)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		if (iterator->_Myptr >= ((std.NextVerifyVector*)GetIteratorContainer((std._Iterator_base_aux*)iterator))->_Mylast)
		{
			_invalid_parameter_noinfo();
		}
		udbauth.NextVerify* result = iterator->_Myptr;
		return result;
	}

	/// <summary>
	/// Returns the signed distance in elements, not bytes, because pointer subtraction scales by
	/// element size. Example: positions 5 and 2 give 3. Both iterators must pass the validity and
	/// IteratorBaseEquals checks first.
	/// </summary>
	internal static unsafe int NextVerifyIteratorDifference(std.NextVerifyIterator* iterator, std.NextVerifyIterator* _Right)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator) || !IteratorBaseEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result = (int)(iterator->_Myptr - _Right->_Myptr);
		return result;
	}

	internal static unsafe bool NextVerifyIteratorNotEquals(std.NextVerifyIterator* iterator, std.NextVerifyIterator* _Right)
	{
		return !CompareIteratorsChecked((std.CheckedIterator*)iterator, (std.CheckedIterator*)_Right);
	}

	internal static unsafe std.UserInfoIteratorRef* InitUserInfoIteratorRef(std.UserInfoIteratorRef* iterator, udbauth.YYUserInfo* _Ptr, std._Container_base_aux* _Pvector)
	{
		InitUserInfoIterator((std.UserInfoIterator*)iterator, _Ptr, _Pvector);
		return iterator;
	}

	internal static unsafe int UserInfoIteratorDifference(std.UserInfoIterator* iterator, std.UserInfoIterator* _Right)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator) || !IteratorBaseEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result = (int)(iterator->_Myptr - _Right->_Myptr);
		return result;
	}

	internal static unsafe bool UserInfoIteratorNotEquals(std.UserInfoIterator* iterator, std.UserInfoIterator* _Right)
	{
		return !UserInfoIteratorEquals(iterator, _Right);
	}

	internal static unsafe std.NextVerifyIteratorBase* NormalizeNextVerifyIteratorBase(std.NextVerifyIteratorBase* iterator)
	{
		NormalizeNextVerifyIteratorCore((std.NextVerifyIteratorCore*)iterator);
		return iterator;
	}

	internal static unsafe std.NextVerifyIteratorCore* NormalizeNextVerifyIteratorCore(std.NextVerifyIteratorCore* iterator)
	{
		ResetIteratorBaseAux((std._Iterator_base_aux*)iterator);
		return iterator;
	}

	internal static unsafe std._Aux_cont* AllocateAuxContainer(std.AuxContainerAllocator* allocator, UInt32 _Count)
	{
		std._Aux_cont* result = AllocateAuxContainers(_Count, null);
		return result;
	}

	internal static unsafe void DeallocateJsonValueBlock(std.JsonValuePtrAllocator* allocator, Json.Value** _Ptr)
	{
		NoOpJsonValuePtr(_Ptr);
	}

	internal static unsafe void DeallocateErrorInfoBlock(std.ErrorInfoAllocator* allocator, Json.Reader.ErrorInfo* _Ptr)
	{
		DestroyErrorInfo(_Ptr);
	}

	/// <summary>
	/// The fixed constant is positive, so it becomes the result. GetNextVerifyMaxSize reports it as
	/// the largest element count an allocation may request.
	/// </summary>
	internal static unsafe UInt32 GetNextVerifyMaxCount(std.NextVerifyAllocator* allocator)
	{
		UInt32 count = 33554431;
		UInt32 result;
		if (0 < count)
		{
			result = count;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Caps user-info arrays. ReserveUserInfos compares a requested capacity against this value
	/// before allocating, and anything larger is routed to ThrowVectorTooLong.
	/// </summary>
	internal static unsafe UInt32 GetUserInfoMaxCount(std.UserInfoAllocator* allocator)
	{
		UInt32 count = 24970740;
		UInt32 result;
		if (0 < count)
		{
			result = count;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe std.NextVerifyIteratorRef* AdvanceNextVerifyIteratorRef(std.NextVerifyIteratorRef* iterator, int _Off)
	{
		AdvanceNextVerifyIterator((std.NextVerifyIterator*)iterator, _Off);
		return iterator;
	}

	internal static unsafe std.UserInfoIteratorRef* AdvanceUserInfoIteratorRef(std.UserInfoIteratorRef* iterator, int _Off)
	{
		AdvanceUserInfoIterator((std.UserInfoIterator*)iterator, _Off);
		return iterator;
	}

	/// <summary>
	/// Same validation as the next-verify iterator. The container must be non-null and _Ptr must
	/// lie in [_Myfirst, _Mylast], with the end included.
	/// </summary>
	internal static unsafe std.UserInfoIterator* InitUserInfoIterator(std.UserInfoIterator* iterator, udbauth.YYUserInfo* _Ptr, std._Container_base_aux* _Pvector)
	{
		NormalizeUserInfoIteratorBase((std.UserInfoIteratorBase*)iterator);
		std.UserInfoVector* vector = (std.UserInfoVector*)_Pvector;
		if (_Pvector == null || vector->_Myfirst > _Ptr || !(_Ptr <= vector->_Mylast))
		{
			_invalid_parameter_noinfo();
		}
		BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
		iterator->_Myptr = _Ptr;
		return iterator;
	}

	/// <summary>
	/// The validity and pairing checks run before the pointer comparison. UserInfoIteratorNotEquals
	/// therefore inherits them.
	/// </summary>
	internal static unsafe bool UserInfoIteratorEquals(std.UserInfoIterator* iterator, std.UserInfoIterator* _Right)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator) || !IteratorBaseEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return iterator->_Myptr == _Right->_Myptr;
	}

	internal static unsafe std.UserInfoIteratorBase* NormalizeUserInfoIteratorBase(std.UserInfoIteratorBase* iterator)
	{
		NormalizeUserInfoIteratorCore((std.UserInfoIteratorCore*)iterator);
		return iterator;
	}

	internal static unsafe std.UserInfoIteratorCore* NormalizeUserInfoIteratorCore(std.UserInfoIteratorCore* iterator)
	{
		ResetIteratorBaseAux((std._Iterator_base_aux*)iterator);
		return iterator;
	}

	/// <summary>
	/// Moves the iterator by _Off elements, which may be negative. The destination must stay within
	/// [_Myfirst, _Mylast]. Example: in a 3-element array, moving from index 0 by +3 reaches the
	/// end and is allowed, while +4 or -1 is rejected. The position is updated only after the range
	/// check.
	/// </summary>
	internal static unsafe std.NextVerifyIterator* AdvanceNextVerifyIterator(std.NextVerifyIterator* iterator, int _Off)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		if (iterator->_Myptr + _Off > ((std.NextVerifyVector*)GetIteratorContainer((std._Iterator_base_aux*)iterator))->_Mylast
			|| iterator->_Myptr + _Off < ((std.NextVerifyVector*)GetIteratorContainer((std._Iterator_base_aux*)iterator))->_Myfirst)
		{
			_invalid_parameter_noinfo();
		}
		iterator->_Myptr = iterator->_Myptr + _Off;
		return iterator;
	}

	internal static unsafe std.UserInfoIterator* AdvanceUserInfoIterator(std.UserInfoIterator* iterator, int _Off)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator))
		{
			_invalid_parameter_noinfo();
		}
		if (iterator->_Myptr + _Off > ((std.UserInfoVector*)GetIteratorContainer((std._Iterator_base_aux*)iterator))->_Mylast
			|| iterator->_Myptr + _Off < ((std.UserInfoVector*)GetIteratorContainer((std._Iterator_base_aux*)iterator))->_Myfirst)
		{
			_invalid_parameter_noinfo();
		}
		iterator->_Myptr = iterator->_Myptr + _Off;
		return iterator;
	}

	internal static unsafe void NoOpJsonValuePtrPtrs(Json.Value*** _Ptr)
	{
	}

	internal static unsafe void NoOpErrorInfoPtrs(Json.Reader.ErrorInfo** _Ptr)
	{
	}

	/// <summary>
	/// The result comes from MoveNextVerifiesUninit over [_First, _Last) into _Ptr, using this
	/// array's allocator. It is the value that call returns, not a search result.
	/// </summary>
	internal static unsafe udbauth.NextVerify* FindNextVerifyInRange(std.NextVerifyVector* vector, udbauth.NextVerify* _First, udbauth.NextVerify* _Last, udbauth.NextVerify* _Ptr)
	{
		udbauth.NextVerify* result = MoveNextVerifiesUninit(_First, _Last, _Ptr, &vector->_Alval);
		return result;
	}

	internal static unsafe std.AuxContainerAllocator* AssignAuxAllocator(std.AuxContainerAllocator* allocator, std.NextVerifyAllocator* other)
	{
		return allocator;
	}

	internal static unsafe udbauth.YYUserInfo* FindUserInfoInRange(std.UserInfoVector* vector, udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last, udbauth.YYUserInfo* _Ptr)
	{
		udbauth.YYUserInfo* result = MoveUserInfosUninit(_First, _Last, _Ptr, &vector->_Alval);
		return result;
	}

	internal static unsafe std.AuxContainerAllocator* AssignAuxFromUserInfoAllocator(std.AuxContainerAllocator* allocator, std.UserInfoAllocator* other)
	{
		return allocator;
	}

	internal static unsafe void NoOpJsonValuePtr(Json.Value** _Ptr)
	{
	}

	internal static unsafe void DestroyErrorInfo(Json.Reader.ErrorInfo* _Ptr)
	{
		DeleteErrorInfo(_Ptr, 0);
	}

	/// <summary>
	/// Bit 0 of flags decides whether the object's own storage is freed after its members are torn
	/// down. DestroyErrorInfo passes 0, so it releases only the message and leaves the memory to
	/// the caller's block deallocation.
	/// </summary>
	internal static unsafe void* DeleteErrorInfo(Json.Reader.ErrorInfo* info, UInt32 flags)
	{
		DestroyErrorInfoMembers(info);
		if ((flags & 1) != 0)
		{
			delete(info);
		}
		return info;
	}

	internal static unsafe void DestroyErrorInfoMembers(Json.Reader.ErrorInfo* info)
	{
		CloseStream(&info->message_);
	}

	internal static unsafe udbauth.NextVerify* CheckedBaseNextVerify(udbauth.NextVerify** _It)
	{
		udbauth.NextVerify* result = CheckedBaseNextVerify(_It, new std._Unchanged_checked_iterator_base_type_tag());
		return result;
	}

	internal static unsafe std.random_access_iterator_tag* GetNextVerifyIteratorCategory(std.random_access_iterator_tag* category, udbauth.NextVerify** first, udbauth.NextVerify** last)
	{
		return category;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag GetNextVerifyPtrCategory(udbauth.NextVerify** first, udbauth.NextVerify** last)
	{
		return new std._Nonscalar_ptr_iterator_tag();
	}

	internal static unsafe udbauth.YYUserInfo* CheckedBaseUserInfo(udbauth.YYUserInfo** _It)
	{
		udbauth.YYUserInfo* result = CheckedBaseUserInfo(_It, new std._Unchanged_checked_iterator_base_type_tag());
		return result;
	}

	internal static unsafe std.random_access_iterator_tag* GetUserInfoIteratorCategory(std.random_access_iterator_tag* category, udbauth.YYUserInfo** first, udbauth.YYUserInfo** last)
	{
		return category;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag GetUserInfoPtrCategory(udbauth.YYUserInfo** first, udbauth.YYUserInfo** last)
	{
		return new std._Nonscalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Destroys each element in place, front to back. An empty range (_First == _Last) does
	/// nothing.
	/// </summary>
	internal static unsafe void UninitDestroyNextVerifies(udbauth.NextVerify* _First, udbauth.NextVerify* _Last, std.NextVerifyAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		while (_First != _Last)
		{
			DestroyNextVerifyAt(_Al, _First);
			_First = _First + 1;
		}
	}

	/// <summary>
	/// Overwrites every element in [_First, _Last) with _Val by field-wise assignment. The targets
	/// must already be constructed objects.
	/// </summary>
	internal static unsafe void FillNextVerifyRange(udbauth.NextVerify* _First, udbauth.NextVerify* _Last, udbauth.NextVerify* _Val)
	{
		while (_First != _Last)
		{
			AssignNextVerify(_First, _Val);
			_First = _First + 1;
		}
	}

	internal static unsafe std._Undefined_move_tag GetNextVerifyMoveCategory(udbauth.NextVerify** _Ptr)
	{
		return new std._Undefined_move_tag();
	}

	internal static unsafe void UninitCopyUserInfos(udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last, std.UserInfoAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		while (_First != _Last)
		{
			DestroyUserInfoAt(_Al, _First);
			_First = _First + 1;
		}
	}

	internal static unsafe void FillUserInfoRange(udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last, udbauth.YYUserInfo* _Val)
	{
		while (_First != _Last)
		{
			AssignUserInfo(_First, _Val);
			_First = _First + 1;
		}
	}

	internal static unsafe std._Undefined_move_tag GetUserInfoMoveCategory(udbauth.YYUserInfo** _Ptr)
	{
		return new std._Undefined_move_tag();
	}

	/// <summary>
	/// Assigns field by field. Scalar fields are copied directly, and each string-like field is
	/// passed with its source to AppendStream. The copy loops in this file depend on this routine
	/// for every element.
	/// </summary>
	internal static unsafe udbauth.NextVerify* AssignNextVerify(udbauth.NextVerify* target, udbauth.NextVerify* source)
	{
		target->_teamID = source->_teamID;
		AppendStream(&target->_teamAccount, &source->_teamAccount);
		AppendStream(&target->_teamPhone, &source->_teamPhone);
		AppendStream(&target->_teamName, &source->_teamName);
		target->_setting_status = source->_setting_status;
		AppendStream(&target->_app_name, &source->_app_name);
		target->_bel_union_id = source->_bel_union_id;
		target->_tmp_bel_union_id = source->_tmp_bel_union_id;
		return target;
	}

	/// <summary>
	/// Same field-wise assignment for user info. uStatus is copied directly and the six text fields
	/// go through AppendStream.
	/// </summary>
	internal static unsafe udbauth.YYUserInfo* AssignUserInfo(udbauth.YYUserInfo* target, udbauth.YYUserInfo* source)
	{
		AppendStream(&target->sSex, &source->sSex);
		AppendStream(&target->sNick, &source->sNick);
		AppendStream(&target->sAccount, &source->sAccount);
		AppendStream(&target->sUnionAccount, &source->sUnionAccount);
		AppendStream(&target->sAvatarUrl, &source->sAvatarUrl);
		AppendStream(&target->sMemo, &source->sMemo);
		target->uStatus = source->uStatus;
		return target;
	}

	internal static unsafe void ConstructNextVerifyAt(std.NextVerifyAllocator* allocator, udbauth.NextVerify* _Ptr, udbauth.NextVerify* _Val)
	{
		CopyConstructNextVerify(_Ptr, _Val);
	}

	internal static unsafe void DestroyNextVerifyAt(std.NextVerifyAllocator* allocator, udbauth.NextVerify* _Ptr)
	{
		DestroyNextVerify(_Ptr);
	}

	internal static unsafe void ConstructUserInfoAt(std.UserInfoAllocator* allocator, udbauth.YYUserInfo* _Ptr, udbauth.YYUserInfo* _Val)
	{
		CopyConstructUserInfo(_Ptr, _Val);
	}

	internal static unsafe void DestroyUserInfoAt(std.UserInfoAllocator* allocator, udbauth.YYUserInfo* _Ptr)
	{
		DestroyUserInfo(_Ptr);
	}

	internal static unsafe udbauth.NextVerify* CheckedBaseNextVerify(udbauth.NextVerify** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		udbauth.NextVerify* result = *_It;
		return result;
	}

	/// <summary>
	/// Copies front to back and returns one past the last destination written. Example: copying 3
	/// elements to _Dest returns _Dest + 3.
	/// </summary>
	internal static unsafe udbauth.NextVerify* CopyNextVerifies(udbauth.NextVerify* _First, udbauth.NextVerify* _Last, udbauth.NextVerify* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
	{
		while (_First != _Last)
		{
			AssignNextVerify(_Dest, _First);
			_Dest = _Dest + 1;
			_First = _First + 1;
		}
		return _Dest;
	}

	internal static unsafe udbauth.YYUserInfo* CheckedBaseUserInfo(udbauth.YYUserInfo** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		udbauth.YYUserInfo* result = *_It;
		return result;
	}

	internal static unsafe udbauth.YYUserInfo* CopyUserInfos(udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last, udbauth.YYUserInfo* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
	{
		while (_First != _Last)
		{
			AssignUserInfo(_Dest, _First);
			_Dest = _Dest + 1;
			_First = _First + 1;
		}
		return _Dest;
	}

	internal static unsafe udbauth.NextVerify* UninitMoveNextVerifies(udbauth.NextVerify* _First, udbauth.NextVerify* _Last, udbauth.NextVerify* _Dest, std.NextVerifyAllocator* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
	{
		udbauth.NextVerify* result = UninitCopyNextVerifyRange(_First, _Last, _Dest, _Al);
		return result;
	}

	internal static unsafe udbauth.YYUserInfo* UninitMoveUserInfos(udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last, udbauth.YYUserInfo* _Dest, std.UserInfoAllocator* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
	{
		udbauth.YYUserInfo* result = UninitCopyUserInfoRange(_First, _Last, _Dest, _Al);
		return result;
	}

	internal static unsafe void DestroyNextVerify(udbauth.NextVerify* _Ptr)
	{
		DeleteNextVerify(_Ptr, 0);
	}

	internal static unsafe void DestroyUserInfo(udbauth.YYUserInfo* _Ptr)
	{
		DeleteUserInfo(_Ptr, 0);
	}

	/// <summary>
	/// Same flag rule as DeleteErrorInfo. Bit 0 set frees the object itself, and bit 0 clear only
	/// destroys its members.
	/// </summary>
	internal static unsafe void* DeleteNextVerify(udbauth.NextVerify* item, UInt32 flags)
	{
		DestroyNextVerifyMembers(item);
		if ((flags & 1) != 0)
		{
			delete(item);
		}
		return item;
	}

	internal static unsafe void* DeleteUserInfo(udbauth.YYUserInfo* item, UInt32 flags)
	{
		DestroyUserInfoMembers(item);
		if ((flags & 1) != 0)
		{
			delete(item);
		}
		return item;
	}

	/// <summary>
	/// Copies back to front, so _Dest marks the end of the destination and the result is its start.
	/// This order lets the destination overlap the source's tail. Example: moving [0,3) to end at 4
	/// writes slot 3 from 2, then 2 from 1, then 1 from 0, and each source element is read before
	/// being overwritten.
	/// </summary>
	internal static unsafe udbauth.NextVerify* CopyNextVerifiesBackward(udbauth.NextVerify* _First, udbauth.NextVerify* _Last, udbauth.NextVerify* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
	{
		while (_First != _Last)
		{
			_Last = _Last - 1;
			_Dest = _Dest - 1;
			AssignNextVerify(_Dest, _Last);
		}
		return _Dest;
	}

	internal static unsafe udbauth.YYUserInfo* CopyUserInfosBackward(udbauth.YYUserInfo* _First, udbauth.YYUserInfo* _Last, udbauth.YYUserInfo* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
	{
		while (_First != _Last)
		{
			_Last = _Last - 1;
			_Dest = _Dest - 1;
			AssignUserInfo(_Dest, _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Rewrites '.' as the separator returned by GetDecimalPoint across [begin, end). A result of
	/// zero or '.' leaves the buffer untouched. Example: if it returns ',', the text 1.5 becomes
	/// 1,5.
	/// </summary>
	internal static unsafe void ReplaceDecimalSeparators(sbyte* begin, sbyte* end)
	{
		sbyte decimalPoint = GetDecimalPoint();
		if (decimalPoint == 0 || decimalPoint == '.')
		{
			return;
		}
		while (begin < end)
		{
			if (*begin == '.')
			{
				*begin = decimalPoint;
			}
			begin = begin + 1;
		}
	}

	/// <summary>
	/// Default reader features allow comments and turn off strict-root checking, dropped-null
	/// placeholders and numeric keys.
	/// </summary>
	internal static unsafe Json.Features* InitDefaultFeatures(Json.Features* features)
	{
		features->allowComments_ = true;
		features->strictRoot_ = false;
		features->allowDroppedNullPlaceholders_ = false;
		features->allowNumericKeys_ = false;
		return features;
	}

	internal static unsafe Json.Features* CreateDefaultFeatures(Json.Features* features)
	{
		InitDefaultFeatures(features);
		return features;
	}

	/// <summary>
	/// Scans the half-open range for either '\n' or '\r'. An empty range returns false.
	/// </summary>
	internal static unsafe bool ContainsLineBreak(sbyte* begin, sbyte* end)
	{
		for (; begin < end; begin = begin + 1)
		{
			if (*begin == '\n' || *begin == '\r')
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// With comments allowed, raw reads repeat until a non-comment token arrives, so callers never
	/// see comment tokens. Otherwise a single raw read is returned as is.
	/// </summary>
	internal static unsafe void ReadNextToken(Json.Reader* reader, Json.Reader.Token* token)
	{
		if (reader->features_.allowComments_)
		{
			do
			{
				ReadTokenRaw(reader, token);
			}
			while (token->type_ == Json.Reader.TokenType.tokenComment);
		}
		else
		{
			ReadTokenRaw(reader, token);
		}
	}

	/// <summary>
	/// The opening '/' has already been consumed, so the comment starts one byte back. The next
	/// character chooses block ('*') or line ('/') style, and any other character fails.
	/// </summary>
	internal static unsafe bool TryReadComment(Json.Reader* reader)
	{
		sbyte* commentBegin = reader->current_ - 1;
		sbyte ch = GetNextChar(reader);
		bool successful = false;
		if (ch == '*')
		{
			successful = ReadCStyleComment(reader);
		}
		else if (ch == '/')
		{
			successful = ReadCppStyleComment(reader);
		}
		if (!successful)
		{
			return false;
		}
		if (reader->collectComments_)
		{
			Json.CommentPlacement placement = Json.CommentPlacement.commentBefore;
			if (reader->lastValueEnd_ != null && !ContainsLineBreak(reader->lastValueEnd_, commentBegin))
			{
				if (ch != '*' || !ContainsLineBreak(commentBegin, reader->current_))
				{
					placement = Json.CommentPlacement.commentAfterOnSameLine;
				}
			}
			AddComment(reader, commentBegin, reader->current_, placement);
		}
		return true;
	}

	/// <summary>
	/// Each step records current_ before reading the next character, so current_ ends on the first
	/// character that is not part of the number. Example: 12.5e-3, leaves current_ at the comma. At
	/// end of input a 0 is read, which matches no digit and stops every loop, leaving current_ at
	/// end_.
	/// </summary>
	internal static unsafe void ReadNumber(Json.Reader* reader)
	{
		sbyte* position = reader->current_;
		sbyte ch = (sbyte)'0';
		// The seed value '0' makes the digit loop run at least once, which performs the first
		// read.
		while (ch >= '0' && ch <= '9')
		{
			reader->current_ = position;
			ch = position < reader->end_ ? *position++ : (sbyte)0;
		}
		if (ch == '.')
		{
			reader->current_ = position;
			ch = position < reader->end_ ? *position++ : (sbyte)0;
			while (ch >= '0' && ch <= '9')
			{
				reader->current_ = position;
				ch = position < reader->end_ ? *position++ : (sbyte)0;
			}
		}
		if (ch == 'e' || ch == 'E')
		{
			reader->current_ = position;
			ch = position < reader->end_ ? *position++ : (sbyte)0;
			if (ch == '+' || ch == '-')
			{
				reader->current_ = position;
				ch = position < reader->end_ ? *position++ : (sbyte)0;
			}
			while (ch >= '0' && ch <= '9')
			{
				reader->current_ = position;
				ch = position < reader->end_ ? *position++ : (sbyte)0;
			}
		}
	}

	/// <summary>
	/// Reads up to and including the closing quote. A backslash consumes the following character
	/// unchecked, so an escaped quote does not end the string. Returns true only if the last
	/// character read was '"'. Example: hitting the end of input first, or an empty remainder where
	/// ch stays 0, returns false.
	/// </summary>
	internal static unsafe bool ReadStringBody(Json.Reader* reader)
	{
		sbyte ch = 0;
		while (reader->current_ != reader->end_)
		{
			ch = GetNextChar(reader);
			if (ch == '\\')
			{
				GetNextChar(reader);
			}
			else if (ch == '"')
			{
				break;
			}
		}
		return ch == '"';
	}

	internal static unsafe Json.Reader.ErrorInfo* DestroyErrorInfoMessage(Json.Reader.ErrorInfo* info)
	{
		ResetStream(&info->message_);
		return info;
	}

	/// <summary>
	/// Records the error before skipping, so the message is kept even if no token of type
	/// skipUntilToken is found. The return value is SkipUntilToken's result.
	/// </summary>
	internal static unsafe bool TryReadUntilToken(Json.Reader* reader, std.basic_string* message, Json.Reader.Token* token, Json.Reader.TokenType skipUntilToken)
	{
		AddError(reader, message, token, null);
		bool result = SkipUntilToken(reader, skipUntilToken);
		return result;
	}

	/// <summary>
	/// Returns the value on top of the reader's node stack. This is only meaningful while that
	/// stack is non-empty.
	/// </summary>
	internal static unsafe Json.Value* GetRootValue(Json.Reader* reader)
	{
		Json.Value* result = *TopValue(&reader->nodes_);
		return result;
	}
}
