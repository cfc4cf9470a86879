// Stand-in for the C++/CLI runtime support (CrtImplementationDetails and the module's CRT state)
// that the compiler adds to a mixed assembly: the module's flags, counters, exit lists and lock
// object, doing plainly what the runtime does with them. It loads no native code.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace CrtImplementationDetails
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport
    {
    }

    internal class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Completed
        }
    }

    internal class ThisModule
    {
    }
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _s__ThrowInfo
{
}

internal struct HINSTANCE__
{
}

internal struct _iobuf
{
}

internal unsafe struct lconv
{
    internal sbyte* decimal_point;
}

internal partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool isNativeAttached;
    internal static bool isDomainAttached;
    internal static bool isCrtStarted;
    internal static bool isInitialized;
    internal static int exitCounter;
    internal static int exitGuard;
    internal static int unloadRefCount;
    internal static bool pendingFlag;
    internal static CrtImplementationDetails.Progress.State progressF;
    internal static CrtImplementationDetails.Progress.State progressA;
    internal static CrtImplementationDetails.Progress.State progressI;
    internal static CrtImplementationDetails.Progress.State progressV;
    internal static int lockHandle;
    internal static int lockDepth;
    internal static unsafe delegate*<void>* onExitBegin;
    internal static unsafe delegate*<void>* onExitEnd;
    internal static uint exitListSize;
    internal static unsafe std._Fac_node* facetListHead;

    static readonly List<IntPtr> exitList = new List<IntPtr>();
    static readonly object lockit = new object();

    /// <summary>
    /// The steps of a load: vtables, native startup, the per-process and the per-appdomain
    /// initializers. Native startup that another load has begun and not finished is a conflict.
    /// </summary>
    internal static unsafe void InitializeModule(CrtImplementationDetails.LanguageSupport* support)
    {
        progressV = CrtImplementationDetails.Progress.State.Completed;
        if (__native_startup_state == __enative_startup_state.__initializing)
        {
            throw new InvalidOperationException("Native startup of the module is already in progress.");
        }
        __native_startup_state = __enative_startup_state.__initialized;
        isCrtStarted = true;
        isNativeAttached = true;
        progressF = CrtImplementationDetails.Progress.State.Completed;
        progressI = CrtImplementationDetails.Progress.State.Completed;
        InitializeDefaultDomain();
        progressA = CrtImplementationDetails.Progress.State.Completed;
        exitCounter = exitCounter + 1;
        isInitialized = true;
    }

    internal static void InitializeDefaultDomain()
    {
        isDomainAttached = true;
    }

    internal static void RegisterDomainUnload(EventHandler handler)
    {
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessLevelInitialized()
    {
        return progressI == CrtImplementationDetails.Progress.State.Completed;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDomainLevelInitialized()
    {
        return progressA == CrtImplementationDetails.Progress.State.Completed;
    }

    /// <summary>
    /// The last reference's shutdown runs the module's exit cleanup, as the default domain would.
    /// </summary>
    internal static unsafe void CompleteShutdown()
    {
        RunExitCleanup(null);
    }

    internal static unsafe int _atexit_m_appdomain(delegate*<void> pf)
    {
        exitList.Add((IntPtr)pf);
        return 0;
    }

    /// <summary>
    /// Runs the registered exit functions last first, each once: the list is emptied as it runs.
    /// </summary>
    internal static unsafe void _app_exit_callback()
    {
        while (exitList.Count != 0)
        {
            delegate*<void> pf = (delegate*<void>)exitList[exitList.Count - 1];
            exitList.RemoveAt(exitList.Count - 1);
            pf();
        }
    }

    /// <summary>
    /// The module registers its exit functions with its appdomain only; at process exit, what is
    /// left of them runs.
    /// </summary>
    internal static void _exit_callback()
    {
        _app_exit_callback();
    }

    internal static void ThrowModuleLoadException(string message, Exception innerException)
    {
        throw new TypeLoadException(message, innerException);
    }

    internal static void RethrowUnloadException(Exception innerException, Exception cleanupException)
    {
        throw new AggregateException(cleanupException.Message, innerException, cleanupException);
    }

    /// <summary>
    /// The lock object lives behind a GCHandle kept in the 4-byte lockHandle (0: none).
    /// </summary>
    internal static object GetLockObject()
    {
        return lockHandle == 0 ? null : GCHandle.FromIntPtr((IntPtr)lockHandle).Target;
    }

    internal static void StoreValue(object value)
    {
        lockHandle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(value));
    }

    internal static void FreeLockObject()
    {
        GCHandle.FromIntPtr((IntPtr)lockHandle).Free();
        lockHandle = 0;
    }

    internal static void EnterLockit(int kind)
    {
        Monitor.Enter(lockit);
    }

    internal static void LeaveLockit(int kind)
    {
        Monitor.Exit(lockit);
    }

    internal static unsafe void FacetNodeDestructor(std._Fac_node* node)
    {
        ReleaseLocaleFacet((std.locale.facet*)*(int*)((nint)node + 4));
    }
}
