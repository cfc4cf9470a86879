internal partial class Module1 {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet() {
        // uint.MaxValue is the sentinel for "no DllMain reason recorded". Any other value counts
        // as set, including 0, which IsProcessDetach treats as a real reason.
        int result;
        if (__native_dllmain_reason == uint.MaxValue) {
            result = 0;
        } else {
            result = 1;
        }
        return result != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessAttach() {
        // Only the value 1 counts as attach. The unset sentinel uint.MaxValue gives false, as does
        // every other reason.
        return __native_dllmain_reason == 1u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessDetach() {
        // Only 0 counts as detach. Because "unset" is uint.MaxValue rather than 0, an unrecorded
        // reason never reads as a detach.
        return __native_dllmain_reason == 0u;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsVcclrItReasonSet() {
        int result;
        // Uses the same uint.MaxValue "unset" sentinel as IsDllMainReasonSet, but for the separate
        // vcclrit reason field.
        if (__native_vcclrit_reason == uint.MaxValue) {
            result = 0;
        } else {
            result = 1;
        }
        return result != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsOtherDllMainReason() {
        // Returns true in three cases, checked in order: the DllMain reason is unset, or the
        // vcclrit reason is set, or the DllMain reason is neither 1 nor 0. Example: reason 2 with
        // vcclrit unset gives true, while reason 1 with vcclrit unset gives false. So it is false
        // only when a plain attach or detach reason is set and no vcclrit reason is set.
        int dllMainSet;
        if (__native_dllmain_reason == uint.MaxValue) {
            dllMainSet = 0;
        } else {
            dllMainSet = 1;
        }
        if (dllMainSet == 0) {
            return true;
        }
        int vcclritSet;
        if (__native_vcclrit_reason == uint.MaxValue) {
            vcclritSet = 0;
        } else {
            vcclritSet = 1;
        }
        if (vcclritSet != 0) {
            return true;
        }
        int result;
        if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u) {
            result = 1;
        } else {
            result = 0;
        }
        return result != 0;
    }
    internal static unsafe int KeepAliveCallback(void* cookie) {
        // Ignores the cookie and always returns 0. Its only action is to box int.MaxValue and pass
        // it to GC.KeepAlive.
        System.GC.KeepAlive((object)int.MaxValue);
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldExecuteExitHandler() {
        int result;
        // && binds tighter than ||, so this reads as (process-level initialized and native not
        // attached) or (domain-level initialized and domain not attached and startup state
        // __uninitialized). Either group alone makes the result true.
        if (IsProcessLevelInitialized() && !isNativeAttached || IsDomainLevelInitialized() && !isDomainAttached && __native_startup_state == __enative_startup_state.__uninitialized) {
            result = 1;
        } else {
            result = 0;
        }
        return result != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInitialized() {
        return isInitialized;
    }
    internal static void ResetExitCounter() {
        // OnProcessExit acts only while exitCounter is nonzero, so after this reset it does
        // nothing.
        exitCounter = 0;
    }
    internal static void ResetExitGuard() {
        // exitGuard is the flag OnProcessExit claims with Interlocked.Exchange. Putting it back to
        // 0 lets the next OnProcessExit call run its body again.
        exitGuard = 0;
    }
    internal static void ClearPendingFlag() {
        pendingFlag = false;
    }
    internal static void ResetProgressF() {
        // Each ResetProgress method returns one progress field to NotStarted. Nothing else is
        // touched.
        progressF = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static void ResetProgressA() {
        progressA = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static void ResetProgressI() {
        progressI = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static void ResetProgressV() {
        progressV = CrtImplementationDetails.Progress.State.NotStarted;
    }
    internal static unsafe void ReportAppDomainInitFailure(CrtImplementationDetails.LanguageSupport* support) {
        // The message is stored in the handle slot before InitializeDefaultDomain runs. If that
        // call throws, InitializeNativeModule's catch reads this message back through
        // GetHandleMessage and reports it. The slot therefore names the step that was running when
        // the failure happened.
        SetHandleMessage((HandleSlot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReportUnloadRegistrationFailure(CrtImplementationDetails.LanguageSupport* support) {
        // Same pattern as ReportAppDomainInitFailure. The message is set first, then OnProcessExit
        // is registered as the domain-unload handler, so a throw during registration is reported
        // with this text.
        SetHandleMessage((HandleSlot*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterDomainUnload(new System.EventHandler(OnProcessExit));
    }
    internal static void RunAppExitCallback() {
        _app_exit_callback();
    }
    internal static unsafe int RunExitCleanup(void* cookie) {
        // Order matters here. The exit callback runs first, and only then are the attach flags
        // cleared. _cexit runs, and the startup state returns to __uninitialized, only if the CRT
        // was marked started. isCrtStarted is cleared at the same time, so a second call skips
        // _cexit. The cookie is ignored and 0 is always returned.
        _exit_callback();
        isNativeAttached = false;
        if (isCrtStarted) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            isCrtStarted = false;
        }
        isDomainAttached = false;
        return 0;
    }
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnProcessExit(object source, System.EventArgs arguments) {
        // Runs only when exitCounter is nonzero and this caller is the first to swap exitGuard
        // from 0 to 1. Later calls, including calls on other threads, see 1 and skip the body. The
        // reference count is decremented before the callback, and CompleteShutdown runs only if
        // that decrement reached zero. Example: with unloadRefCount 2, the first decrement leaves
        // 1 and CompleteShutdown is skipped.
        if (exitCounter != 0 && System.Threading.Interlocked.Exchange(ref exitGuard, 1) == 0) {
            bool isLastReference = System.Threading.Interlocked.Decrement(ref unloadRefCount) == 0;
            _app_exit_callback();
            if (isLastReference) {
                CompleteShutdown();
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void CompleteUnloadHandler(CrtImplementationDetails.LanguageSupport* support, System.Exception innerException) {
        try {
            // Same decrement-then-callback sequence as OnProcessExit, but with no exitCounter or
            // exitGuard check. Any exception from the callback or from shutdown is passed to
            // RethrowUnloadException together with the innerException that started the unload.
            bool isLastReference = System.Threading.Interlocked.Decrement(ref unloadRefCount) == 0;
            RunAppExitCallback();
            if (isLastReference) {
                CompleteShutdown();
            }
        } catch (System.Exception exception) {
            RethrowUnloadException(innerException, exception);
        }
    }
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void InitializeNativeModule(CrtImplementationDetails.LanguageSupport* support) {
        // counted records whether unloadRefCount was incremented. This lets the catch undo the
        // increment only when it actually happened.
        bool counted = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // Default failure message. Steps inside InitializeModule can replace it with a more
            // specific one before they run.
            SetHandleMessage((HandleSlot*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // Empty try with the work in finally. Inside a constrained region the finally block is
            // not interrupted by a thread abort, so the increment and counted = true happen
            // together or not at all.
            try {
            } finally {
                System.Threading.Interlocked.Increment(ref unloadRefCount);
                counted = true;
            }
            InitializeModule(support);
        } catch (System.Exception exception) {
            // If the reference was taken, CompleteUnloadHandler decrements it again and runs the
            // exit callback before the failure is reported. The exception is then wrapped with
            // whatever message the slot holds at that moment.
            if (counted) {
                CompleteUnloadHandler(support, exception);
            }
            ThrowModuleLoadException(GetHandleMessage((HandleSlot*)support), exception);
        }
    }
    internal static unsafe CrtImplementationDetails.LanguageSupport* CreateHandleSlotPointer(CrtImplementationDetails.LanguageSupport* support) {
        // Must be called before SetHandleMessage or GetHandleMessage use the slot. It returns the
        // same pointer it was given, and ReleaseHandleSlot is the matching release.
        AllocateHandleSlot((HandleSlot*)support);
        return support;
    }
    internal static unsafe void ReleaseHandleSlot(CrtImplementationDetails.LanguageSupport* support) {
        FreeHandleSlot((HandleSlot*)support);
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HandleSlot* AllocateHandleSlot(HandleSlot* slot) {
        // Allocates a GCHandle whose target is null and writes the handle's value into the slot's
        // first four bytes as an int. A message read before any SetHandleMessage call is therefore
        // null.
        System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)slot = (int)handle.ToPointer();
        return slot;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandleSlot(HandleSlot* slot) {
        // Rebuilds the GCHandle from the stored int and frees it. The slot is then zeroed so it no
        // longer holds a handle value.
        nint pointer = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)slot = 0;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HandleSlot* SetHandleMessage(HandleSlot* slot, string message) {
        // Replaces the target of the existing handle instead of allocating a new one, so the slot
        // must already be allocated. It returns the slot so calls can be chained.
        nint pointer = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = (object)message;
        return slot;
    }
    internal static unsafe string GetHandleMessage(HandleSlot* slot) {
        // Returns the handle's target cast to string. If only AllocateHandleSlot has run, this is
        // null.
        nint pointer = new System.IntPtr(*(int*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (string)handle.Target;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetStoredValueType() {
        // When lockHandle is set, it returns the GCHandle struct itself boxed as a ValueType, not
        // the handle's target. When lockHandle is not set, it returns null.
        if (lockHandle != null) {
            nint pointer = new System.IntPtr(lockHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        }
        return null;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetStoredValue(object value) {
        // lockHandle is cleared before StoreValue runs. This is the same clear-then-store order
        // EnsureHandleAllocated uses.
        lockHandle = 0;
        StoreValue(value);
    }
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsHandleAllocated() {
        int result;
        // Allocation is judged only by whether GetLockObject returns a non-null object.
        if (GetLockObject() == null) {
            result = 0;
        } else {
            result = 1;
        }
        return result != 0;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void EnsureHandleAllocated() {
        // The first call creates the lock object and sets the depth to 0. Every call, first or
        // not, then adds 1. Example: two calls leave depth 2, and two ExitLockDepth calls bring it
        // to 0 and free the object. Calls must be paired with ExitLockDepth or ExitLockScope.
        if (!IsHandleAllocated()) {
            object lockObject = new object();
            lockHandle = 0;
            StoreValue(lockObject);
            lockDepth = 0;
        }
        lockDepth = lockDepth + 1;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLockDepth() {
        // The lock object is freed only when the depth lands exactly on 0.
        lockDepth = lockDepth - 1;
        if (lockDepth == 0) {
            FreeLockObject();
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock() {
        // Assumes the lock object exists. Monitor.Enter throws on a null object, so
        // EnsureHandleAllocated must have run first.
        System.Threading.Monitor.Enter(GetLockObject());
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock() {
        System.Threading.Monitor.Exit(GetLockObject());
    }
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        bool entered = false;
        // Enters only when the lock object exists. The result tells the caller whether a matching
        // TryExitLock or ExitLock is owed.
        if (IsHandleAllocated()) {
            System.Threading.Monitor.Enter(GetLockObject());
            entered = true;
        }
        return entered;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock() {
        bool exited = false;
        // Mirrors TryEnterLock. It exits only if the lock object exists and returns whether it
        // did.
        if (IsHandleAllocated()) {
            System.Threading.Monitor.Exit(GetLockObject());
            exited = true;
        }
        return exited;
    }
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EnsureAndCheckHandle() {
        // This raises the lock depth by one as a side effect, so callers take on a matching
        // ExitLockScope or ExitLockDepth.
        EnsureHandleAllocated();
        return IsHandleAllocated();
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLockScope() {
        // Uses the same depth rule as ExitLockDepth: decrement, and free the lock object when the
        // count reaches 0.
        lockDepth = lockDepth - 1;
        if (lockDepth == 0) {
            FreeLockObject();
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        bool expected = true;
        int result = 0;
        // 128 bytes are allocated with room recorded for 32 entries, four bytes each. Begin and
        // end are both set to the same encoded start pointer, so the list starts empty. The result
        // is 1 on success and 0 if the lock object could not be set up.
        if (EnsureAndCheckHandle() == expected) {
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            onExitBegin = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            onExitEnd = onExitBegin;
            exitListSize = 32u;
            result = 1;
        }
        return result;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        bool expected = true;
        // Same setup as _initatexit_m for the app-domain exit list. This version returns 1 whether
        // or not the lock check passed.
        if (EnsureAndCheckHandle() == expected) {
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* self, std._Container_base_aux* other) {
        // Assignment here copies nothing and only returns self. AssignBlock and AssignAllocator
        // below behave the same way.
        return self;
    }
    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* error) {
        // The message string sits 12 bytes into the error object, and GetStringData returns its
        // character data. GetRuntimeErrorMessage reads the same offset.
        sbyte* message = GetStringData((std.AnsiString*)((nint)error + 12));
        return message;
    }
    internal static unsafe sbyte* GetRuntimeErrorMessage(std.runtime_error* error) {
        sbyte* message = GetStringData((std.AnsiString*)((nint)error + 12));
        return message;
    }
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf) {
        // A nonzero result from _atexit_m_appdomain means registration failed, and in that case
        // the process is aborted.
        if (_atexit_m_appdomain(pf) != 0) {
            abort();
        }
    }
    internal static unsafe std._Fac_node* InitFacetNode(std._Fac_node* node, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg) {
        *(int*)node = (int)_Nextarg;
        *(int*)((nint)node + 4) = (int)_Facptrarg;
        return node;
    }
    internal static unsafe void _Fac_tidy_m() {
        std._Fac_node* node;
        int lockKind;
        bool locked = false;
        // lockKind 0 selects which lock EnterLockit and LeaveLockit use. The empty try with work
        // in finally sets the lock and the locked flag together, and the outer finally releases
        // the lock only if it was entered.
        lockKind = 0;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                EnterLockit(lockKind);
                locked = true;
            }
            // Each pass unlinks the head by reading the next pointer from the node's first four
            // bytes before destroying it, so no freed node is read. The loop ends with
            // facetListHead null, so the next RegisterFacet call registers this cleanup again.
            while (facetListHead != null) {
                node = facetListHead;
                facetListHead = (std._Fac_node*)*(int*)facetListHead;
                DestroyFacetNode(node, 1u);
            }
        } finally {
            if (locked) {
                LeaveLockit(lockKind);
            }
        }
    }
    internal static unsafe void* DestroyFacetNode(std._Fac_node* node, uint flags) {
        // Flag bit 0 means the node's memory is freed after the destructor runs. Without it, only
        // the destructor runs. The pointer is returned either way.
        FacetNodeDestructor(node);
        if ((flags & 1u) != 0u) {
            delete((void*)node);
        }
        return (void*)node;
    }
    internal static unsafe void RegisterFacet(std.locale.facet* facet) {
        // The cleanup is registered only when the list is empty, so there is one registration for
        // each stretch during which the list is non-empty.
        if (facetListHead == null) {
            _AtModuleExit_m((delegate*<void>)(&_Fac_tidy_m));
        }
        // The node is pushed at the head: its first four bytes hold the old head and its next four
        // hold the facet.
        std._Fac_node* memory = (std._Fac_node*)@new(8u);
        bool constructed = false;
        std._Fac_node* node;
        try {
            if (memory != null) {
                *(int*)memory = (int)facetListHead;
                *(int*)((nint)memory + 4) = (int)facet;
                node = memory;
            } else {
                node = null;
            }
            // constructed is set only after the node is fully filled in. If anything throws before
            // that point, the finally frees the raw memory instead of leaking it.
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        facetListHead = node;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.Block* AssignBlock(std.Block* self, std.Block* other) {
        return self;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetCurrentModuleHandle() {
        // The handle is that of the module containing CrtImplementationDetails.ThisModule.
        // ResolveFunctionPointer resolves its tokens against this module.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        System.IntPtr pointer;
        System.RuntimeMethodHandle method;
        System.ModuleHandle module = GetCurrentModuleHandle();
        // The incoming pointer value is treated as a metadata token. It is resolved to a method in
        // this module, and that method's native entry point is returned.
        method = module.ResolveMethodHandle((int)methodToken);
        pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
    internal static unsafe std._Aux_cont* InitAuxContainer(std._Aux_cont* aux, std._Container_base_aux* _Pcont) {
        *(int*)aux = (int)_Pcont;
        return aux;
    }
    internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* aux) {
        std._Container_base_aux* container = (std._Container_base_aux*)*(int*)aux;
        return container;
    }
    internal static unsafe std._Container_base_aux* ContainerBaseIdentity(std._Container_base_aux* self) {
        return self;
    }
    internal static unsafe void ReleaseContainerBaseAux(std._Container_base_aux* self) {
    }
    internal static unsafe std._Iterator_base_aux* ResetIteratorBaseAux(std._Iterator_base_aux* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }
    internal static unsafe void BindIteratorToContainer(std._Iterator_base_aux* iterator, std._Container_base_aux* _Pcont) {
        *(int*)iterator = *(int*)_Pcont;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseEquals(std._Iterator_base_aux* iterator, std._Iterator_base_aux* _Other) {
        int equal;
        // Only the first four bytes are compared. Any later fields are ignored.
        if (*(int*)iterator == *(int*)_Other) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseIsValid(std._Iterator_base_aux* iterator) {
        int valid;
        if (*(int*)iterator != 0) {
            valid = 1;
        } else {
            valid = 0;
        }
        bool result = valid != 0;
        return result;
    }
    internal static unsafe void* PlacementAllocate(uint size, void* _Where) {
        // Placement form: no memory is allocated, size is ignored, and _Where is returned
        // unchanged. The two-argument delete that follows does nothing.
        return _Where;
    }
    internal static unsafe void delete(void* memory, void* place) {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ValueIteratorNotEquals(Json.ValueIteratorBase* self, Json.ValueIteratorBase* other) {
        int notEqual;
        // Simply the negation of ValueIteratorIsEqual.
        if (!ValueIteratorIsEqual(self, other)) {
            notEqual = 1;
        } else {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }
    internal static unsafe Json.ValueIterator* ValueIteratorIncrement(Json.ValueIterator* self) {
        // Advances the iterator in place and returns the same pointer, prefix style.
        ValueIteratorAdvance((Json.ValueIteratorBase*)self);
        return self;
    }
    internal static unsafe Json.Value* ValueIteratorDereference(Json.ValueIterator* self) {
        Json.Value* result = ValueIteratorDeref((Json.ValueIteratorBase*)self);
        return result;
    }
    internal static unsafe int AuthErrorCode(udbauth.AuthError* error) {
        // The error code is the first four bytes. The message string starts at offset 4, as used
        // by ReleaseAuthErrorMessage and AssignAuthError.
        int code = *(int*)error;
        return code;
    }
    internal static unsafe void ReleaseAuthErrorMessage(udbauth.AuthError* error) {
        DestroyAnsiString((std.AnsiString*)((nint)error + 4));
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe udbauth.AuthError* AssignAuthError(udbauth.AuthError* self, udbauth.AuthError* other) {
        *(int*)self = *(int*)other;
        AssignAnsiString((std.AnsiString*)((nint)self + 4), (std.AnsiString*)((nint)other + 4));
        return self;
    }
    internal static unsafe int AuthBaseEventCode(udbauth.AuthBaseEvent* authEvent) {
        int code = *(int*)authEvent;
        return code;
    }
    internal static unsafe void ReleaseNativeState(std.NativeState* state) {
        ReleaseNativeStateBase((std.NativeStateBase*)state);
    }
    internal static unsafe sbyte* GetRegInfoPayload(ZenterixRegInfo* info) {
        // Returns the address 12 bytes into info, not a copy of the data. The result is only
        // usable while info stays alive.
        sbyte* payload = (sbyte*)((nint)info + 12);
        return payload;
    }
    internal static unsafe void ForwardLoginDataToApp(UdbLogin.UDBWatcher* watcher, sbyte* data, uint length) {
        // The watcher keeps a LoginWrapperHandle at offset 4. It is turned back into the managed
        // LoginWrapper, which receives the data and its length.
        GetLoginWrapper((LoginWrapperHandle*)((nint)watcher + 4)).LoginSdkSendToApp(data, length);
    }
    internal static unsafe void ForwardLoginDataToServer(UdbLogin.UDBWatcher* watcher, ulong requestId, sbyte* data) {
        // Same handle lookup as ForwardLoginDataToApp, but this forwards the request id and data
        // to LoginSdkSendToServer.
        GetLoginWrapper((LoginWrapperHandle*)((nint)watcher + 4)).LoginSdkSendToServer(requestId, data);
    }
    internal static unsafe void HandleDeveloperMode(UdbLogin.UDBWatcher* watcher, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool developer) {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAssignAnsiString(std.AnsiString* outString, string inString) {
        sbyte* buffer;
        bool result;
        // For a null or empty string, it returns false and leaves outString untouched. Otherwise
        // the text is converted to an ANSI buffer and assigned. The buffer is freed as soon as
        // AssignFromCString returns, so outString must not keep pointing into it.
        if (inString == (string)null || inString.Length == 0) {
            result = false;
        } else {
            buffer = (sbyte*)(void*)(System.IntPtr)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(inString);
            AssignFromCString(outString, buffer);
            nint pointer = new System.IntPtr((void*)buffer);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
            result = true;
        }
        return result;
    }
    internal static unsafe std.NextVerifyIterator* ConstructFromFirst(std.NextVerifyVector* vector, std.NextVerifyIterator* iterator) {
        // Offset 12 holds the start of the element storage, as ReserveBuffer sets it.
        // ConstructFromFirst starts the iterator there, and ConstructFromLast uses offset 16, the
        // end of the used elements.
        InitNextVerifyIterator(iterator, (udbauth.NextVerify*)*(int*)((nint)vector + 12), (std._Container_base_aux*)vector);
        return iterator;
    }
    internal static unsafe std.NextVerifyIterator* ConstructFromLast(std.NextVerifyVector* vector, std.NextVerifyIterator* iterator) {
        InitNextVerifyIterator(iterator, (udbauth.NextVerify*)*(int*)((nint)vector + 16), (std._Container_base_aux*)vector);
        return iterator;
    }
    internal static unsafe uint GetChunkCount(std.NextVerifyVector* vector) {
        // Subtraction binds tighter than >>, so this is (used end − start) / 128, the element
        // stride used in ReserveBuffer. Example: start 0x1000 and end 0x1180 differ by 384, giving
        // 3. Unlike GetVectorSize, there is no check for a null start.
        uint count = (uint)(*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12) >> 7);
        return count;
    }
    internal static unsafe uint GetRecordCount(std.RecordVector* vector) {
        // The byte distance between the used end and the start is divided by 172. Example: a
        // difference of 516 gives 3.
        uint count = (uint)((*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12)) / 172);
        return count;
    }
    internal static unsafe LoginWrapperHandle* CreateLoginWrapperHandle(LoginWrapperHandle* handle, UdbLogin.LoginWrapper wrapper) {
        // The GCHandle keeps the wrapper alive until FreeLoginWrapperHandle runs. The handle's
        // value is stored in the first four bytes.
        System.IntPtr pointer = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)wrapper);
        *(int*)handle = (int)pointer.ToPointer();
        return handle;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeLoginWrapperHandle(LoginWrapperHandle* handle) {
        nint pointer = new System.IntPtr(*(int*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        // Freeing the handle is followed by zeroing, so the handle field no longer holds the freed
        // value.
        gcHandle.Free();
        *(int*)handle = 0;
    }
    internal static unsafe UdbLogin.LoginWrapper GetLoginWrapper(LoginWrapperHandle* handle) {
        UdbLogin.LoginWrapper wrapper;
        nint pointer = new System.IntPtr(*(int*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)pointer;
        // A null target gives null. A target of another type makes the cast throw
        // InvalidCastException.
        wrapper = (UdbLogin.LoginWrapper)gcHandle.Target;
        return wrapper;
    }
    internal static unsafe std.LoginEventPtr* InitLoginEventPtr(std.LoginEventPtr* holder, udbauth.LoginEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseLoginEvent(std.LoginEventPtr* holder) {
        udbauth.LoginEvent* pointer = (udbauth.LoginEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyLoginEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.LoginEvent* TakeLoginEvent(std.LoginEventPtr* holder) {
        udbauth.LoginEvent* pointer = PeekLoginEvent(holder);
        return pointer;
    }
    internal static unsafe udbauth.LoginEvent* PeekLoginEvent(std.LoginEventPtr* holder) {
        udbauth.LoginEvent* pointer = (udbauth.LoginEvent*)*(int*)holder;
        return pointer;
    }
    internal static unsafe std.TimeoutEventPtr* InitTimeoutEventPtr(std.TimeoutEventPtr* holder, udbauth.TimeoutEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseTimeoutEvent(std.TimeoutEventPtr* holder) {
        udbauth.TimeoutEvent* pointer = (udbauth.TimeoutEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyTimeoutEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.TimeoutEvent* TakeTimeoutEvent(std.TimeoutEventPtr* holder) {
        udbauth.TimeoutEvent* pointer = PeekTimeoutEvent(holder);
        return pointer;
    }
    internal static unsafe udbauth.TimeoutEvent* PeekTimeoutEvent(std.TimeoutEventPtr* holder) {
        udbauth.TimeoutEvent* pointer = (udbauth.TimeoutEvent*)*(int*)holder;
        return pointer;
    }
    internal static unsafe std.RefreshPicEventPtr* InitRefreshPicEventPtr(std.RefreshPicEventPtr* holder, udbauth.RefreshPicEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseRefreshPicEvent(std.RefreshPicEventPtr* holder) {
        udbauth.RefreshPicEvent* pointer = (udbauth.RefreshPicEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyRefreshPicEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.RefreshPicEvent* TakeRefreshPicEvent(std.RefreshPicEventPtr* holder) {
        udbauth.RefreshPicEvent* pointer = PeekRefreshPicEvent(holder);
        return pointer;
    }
    internal static unsafe std.KickOffEventPtr* InitKickOffEventPtr(std.KickOffEventPtr* holder, udbauth.KickOffEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseKickOffEvent(std.KickOffEventPtr* holder) {
        udbauth.KickOffEvent* pointer = (udbauth.KickOffEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyKickOffEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.KickOffEvent* TakeKickOffEvent(std.KickOffEventPtr* holder) {
        udbauth.KickOffEvent* pointer = PeekKickOffEvent(holder);
        return pointer;
    }
    internal static unsafe std.AnonymousEventPtr* InitAnonymousEventPtr(std.AnonymousEventPtr* holder, udbauth.AnonymousEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseAnonymousEvent(std.AnonymousEventPtr* holder) {
        udbauth.AnonymousEvent* pointer = (udbauth.AnonymousEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyAnonymousEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.AnonymousEvent* TakeAnonymousEvent(std.AnonymousEventPtr* holder) {
        udbauth.AnonymousEvent* pointer = PeekAnonymousEvent(holder);
        return pointer;
    }
    internal static unsafe udbauth.AnonymousEvent* PeekAnonymousEvent(std.AnonymousEventPtr* holder) {
        udbauth.AnonymousEvent* pointer = (udbauth.AnonymousEvent*)*(int*)holder;
        return pointer;
    }
    internal static unsafe std.SendSmsEventPtr* InitSendSmsEventPtr(std.SendSmsEventPtr* holder, udbauth.SendSmsEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseSendSmsEvent(std.SendSmsEventPtr* holder) {
        udbauth.SendSmsEvent* pointer = (udbauth.SendSmsEvent*)*(int*)holder;
        if (pointer != null) {
            DestroySendSmsEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.SendSmsEvent* TakeSendSmsEvent(std.SendSmsEventPtr* holder) {
        udbauth.SendSmsEvent* pointer = PeekSendSmsEvent(holder);
        return pointer;
    }
    internal static unsafe udbauth.NextVerify* TakeNextVerify(std.NextVerifyIterator* iterator) {
        udbauth.NextVerify* pointer = DereferenceNextVerify(iterator);
        return pointer;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareIteratorsChecked(std.CheckedIterator* iterator, std.CheckedIterator* _Right) {
        // _invalid_parameter_noinfo is called if the left iterator is unbound or the two are bound
        // to different containers. The positions at offset 4 are then compared.
        if (!IteratorBaseIsValid((std._Iterator_base_aux*)iterator) || !IteratorBaseEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right)) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4)) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    internal static unsafe std.RegisterEventPtr* InitRegisterEventPtr(std.RegisterEventPtr* holder, udbauth.RegisterEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseRegisterEvent(std.RegisterEventPtr* holder) {
        udbauth.RegisterEvent* pointer = (udbauth.RegisterEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyRegisterEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.RegisterEvent* TakeRegisterEvent(std.RegisterEventPtr* holder) {
        udbauth.RegisterEvent* pointer = PeekRegisterEvent(holder);
        return pointer;
    }
    internal static unsafe std.AuthCheckRegEventPtr* InitAuthCheckRegEventPtr(std.AuthCheckRegEventPtr* holder, udbauth.AuthCheckRegEvent* _Ptr) {
        *(int*)holder = (int)_Ptr;
        return holder;
    }
    internal static unsafe void ReleaseAuthCheckRegEvent(std.AuthCheckRegEventPtr* holder) {
        udbauth.AuthCheckRegEvent* pointer = (udbauth.AuthCheckRegEvent*)*(int*)holder;
        if (pointer != null) {
            DestroyAuthCheckRegEventAt(pointer, 1u);
        }
    }
    internal static unsafe udbauth.AuthCheckRegEvent* TakeAuthCheckRegEvent(std.AuthCheckRegEventPtr* holder) {
        udbauth.AuthCheckRegEvent* pointer = PeekAuthCheckRegEvent(holder);
        return pointer;
    }
    internal static unsafe void DestroyEwNode(std.EwNode* node) {
        // Each DestroyXxNode here only casts the node and forwards it to the next destroy function
        // in the chain.
        DestroyFqNode((std.FqNode*)node);
    }
    internal static unsafe void DestroyExNode(std.ExNode* node) {
        DestroyFrNode((std.FrNode*)node);
    }
    internal static unsafe void DestroyFcNode(std.FcNode* node) {
        DestroyGcNode((std.GcNode*)node);
    }
    internal static unsafe void DestroyFgNode(std.FgNode* node) {
        DestroyGeNode((std.GeNode*)node);
    }
    internal static unsafe void* DestroyLoginEventAt(udbauth.LoginEvent* pointer, uint flags) {
        // Same flag rule as DestroyFacetNode: bit 0 frees the memory after the destructor runs.
        // All the DestroyXxxEventAt functions follow this rule.
        LoginEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroyTimeoutEventAt(udbauth.TimeoutEvent* pointer, uint flags) {
        TimeoutEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroyRefreshPicEventAt(udbauth.RefreshPicEvent* pointer, uint flags) {
        RefreshPicEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroyKickOffEventAt(udbauth.KickOffEvent* pointer, uint flags) {
        KickOffEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroyAnonymousEventAt(udbauth.AnonymousEvent* pointer, uint flags) {
        AnonymousEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroySendSmsEventAt(udbauth.SendSmsEvent* pointer, uint flags) {
        SendSmsEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroyRegisterEventAt(udbauth.RegisterEvent* pointer, uint flags) {
        RegisterEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void* DestroyAuthCheckRegEventAt(udbauth.AuthCheckRegEvent* pointer, uint flags) {
        AuthCheckRegEventDestructor(pointer);
        if ((flags & 1u) != 0u) {
            delete((void*)pointer);
        }
        return pointer;
    }
    internal static unsafe void DestroyFqNode(std.FqNode* node) {
        DestroyFzNode((std.FzNode*)node);
    }
    internal static unsafe void DestroyFrNode(std.FrNode* node) {
        DestroyGaNode((std.GaNode*)node);
    }
    internal static unsafe uint GetVectorSize(std.NextVerifyVector* vector) {
        int size;
        // Offset 20 is the end of storage, so this is the capacity in 128-byte elements, or 0 when
        // no buffer exists. Example: a difference of 640 gives 5.
        if (*(int*)((nint)vector + 12) == 0) {
            size = 0;
        } else {
            size = *(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 7;
        }
        uint result = (uint)size;
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReserveBuffer(std.NextVerifyVector* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool result;
        if (_Capacity == 0u) {
            result = false;
        } else {
            if (GetMaxSize(vector) < _Capacity) {
                ThrowLengthError();
            } else {
                *(int*)((nint)vector + 12) = AllocateNextVerify((std.NextVerifyAllocator*)((nint)vector + 8), _Capacity);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 128;
            }
            result = true;
        }
        return result;
    }
    internal static unsafe void ReleaseVectorBuffer(std.NextVerifyVector* vector) {
        // Only the constructed range [start, used end) is destroyed, but the full capacity,
        // (storage end − start) / 128, is deallocated. The pointers are then zeroed, so calling
        // this again does nothing.
        if (*(int*)((nint)vector + 12) != 0) {
            DestroyNextVerifyRange(vector, *(int*)((nint)vector + 12), *(int*)((nint)vector + 16));
            DeallocateNextVerify((std.NextVerifyAllocator*)((nint)vector + 8), *(int*)((nint)vector + 12), (uint)(*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 7));
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }
    internal static unsafe udbauth.NextVerify* FillUninitializedRange(std.NextVerifyVector* vector, udbauth.NextVerify* _Ptr, uint _Count, udbauth.NextVerify* _Val) {
        // Returns the pointer just past the last filled element. Example: a count of 2 gives _Ptr
        // + 256.
        UninitializedFillNextVerify(_Ptr, _Count, _Val, (std.NextVerifyAllocator*)((nint)vector + 8));
        udbauth.NextVerify* end = (udbauth.NextVerify*)((nint)_Ptr + (int)(_Count * 128u));
        return end;
    }
    internal static unsafe std.NextVerifyAllocator* AllocatorIdentity(std.NextVerifyAllocator* self) {
        // Returns the allocator unchanged.
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NextVerifyAllocator* AssignAllocator(std.NextVerifyAllocator* self, std.NextVerifyAllocator* other) {
        return self;
    }
    internal static unsafe uint GetRecordCountChecked(std.RecordVector* vector) {
        int count;
        // Capacity with a 172-byte stride, measured from the start at offset 12 to the storage end
        // at offset 20. It is 0 when no buffer exists.
        if (*(int*)((nint)vector + 12) == 0) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) / 172;
        }
        uint result = (uint)count;
        return result;
    }
    internal static unsafe std.RecordIterator* ConstructRecordsFromBegin(std.RecordVector* vector, std.RecordIterator* iterator) {
        // The begin iterator uses the start pointer at offset 12, and the end iterator uses offset
        // 16. Both are bound to the vector as their container.
        InitRecordIterator(iterator, *(int*)((nint)vector + 12), (std._Container_base_aux*)vector);
        return iterator;
    }
    internal static unsafe std.RecordIterator* ConstructRecordsFromEnd(std.RecordVector* vector, std.RecordIterator* iterator) {
        InitRecordIterator(iterator, *(int*)((nint)vector + 16), (std._Container_base_aux*)vector);
        return iterator;
    }
}
