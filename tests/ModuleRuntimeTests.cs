using System;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Module1 keeps its state in static fields, so every test starts from and returns to the reset
    /// state below. The assembly attribute in StartTests stops the classes from running in
    /// parallel.
    /// </summary>
    public unsafe class ModuleRuntimeTests : IDisposable
    {
        static int exits;

        static void CountExit()
        {
            exits++;
        }

        public ModuleRuntimeTests()
        {
            // xUnit builds a new instance per test and calls Dispose after it. Resetting here as
            // well covers state left by other test classes.
            Dispose();
        }

        public void Dispose()
        {
            exits = 0;
            // uint.MaxValue counts as an "other" reason in IsOtherDllMainReason, so the reset
            // state takes neither the 0 nor the 1 path.
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Module1.isNativeAttached = false;
            Module1.isDomainAttached = false;
            Module1.isCrtStarted = false;
            Module1.isInitialized = false;
            Module1.exitCounter = 0;
            Module1.ResetExitGuard();
            Module1.unloadRefCount = 0;
            Module1.ResetProgressI();
            Module1.ResetProgressA();
        }

        [Fact]
        public void OnProcessExitRunsTheExitFunctionsOnceAndOnlyTheLastReferenceShutsDown()
        {
            // A single exit function is registered, so any repeat run of the exit list shows up as
            // exits going above 1.
            Module1._AtModuleExit_m(&CountExit);
            Module1.exitCounter = 1;
            Module1.unloadRefCount = 2;
            Module1.isDomainAttached = true;

            Module1.OnProcessExit(null, EventArgs.Empty);
            // The second call is stopped by the exit guard: exits stays 1 and the reference count
            // drops only once, from 2 to 1.
            Module1.OnProcessExit(null, EventArgs.Empty);
            Assert.Equal(1, exits);
            Assert.Equal(1, Module1.unloadRefCount);
            Assert.True(Module1.isDomainAttached);

            // Without this reset the third call would be a no-op like the second. With it, the
            // last reference goes and the domain detaches.
            Module1.ResetExitGuard();
            Module1.OnProcessExit(null, EventArgs.Empty);
            Assert.Equal(0, Module1.unloadRefCount);
            Assert.False(Module1.isDomainAttached);
        }

        [Fact]
        public void ShouldExecuteExitHandlerOnEachCondition()
        {
            // False when all is reset. A completed progressI makes it true until isNativeAttached
            // is set. A completed progressA then makes it true again, until the startup state
            // reads __initialized.
            Assert.False(Module1.ShouldExecuteExitHandler());
            Module1.progressI = CrtImplementationDetails.Progress.State.Completed;
            Assert.True(Module1.ShouldExecuteExitHandler());
            Module1.isNativeAttached = true;
            Assert.False(Module1.ShouldExecuteExitHandler());

            Module1.progressA = CrtImplementationDetails.Progress.State.Completed;
            Assert.True(Module1.ShouldExecuteExitHandler());
            Module1.__native_startup_state = __enative_startup_state.__initialized;
            Assert.False(Module1.ShouldExecuteExitHandler());
        }

        [Fact]
        public void IsOtherDllMainReasonOnEachReason()
        {
            // With the vcclrit reason at MaxValue, reasons 0 and 1 are not "other" and 2 and
            // MaxValue are. A vcclrit reason of 0 makes even dllmain reason 1 count as other.
            Assert.True(Module1.IsOtherDllMainReason());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.IsOtherDllMainReason());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.IsOtherDllMainReason());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.IsOtherDllMainReason());
            Module1.__native_dllmain_reason = 1;
            Module1.__native_vcclrit_reason = 0;
            Assert.True(Module1.IsOtherDllMainReason());
        }

        [Fact]
        public void FailedLoadRethrowsWithItsMessageAndUndoesTheCount()
        {
            CrtImplementationDetails.LanguageSupport support;
            Module1.CreateHandleSlotPointer(&support);
            // A lambda cannot take the address of the local, so the pointer is carried in as an
            // IntPtr.
            IntPtr s = (IntPtr)(&support);
            // The __initializing state makes loading fail. The cause is wrapped with a fixed
            // message ending in a newline, and the count goes back to 0.
            Module1.__native_startup_state = __enative_startup_state.__initializing;

            TypeLoadException e = Assert.Throws<TypeLoadException>(() => Module1.InitializeNativeModule((CrtImplementationDetails.LanguageSupport*)s));
            Assert.Equal("The C++ module failed to load.\n", e.Message);
            Assert.IsType<InvalidOperationException>(e.InnerException);
            Assert.Equal(0, Module1.unloadRefCount);

            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Module1.InitializeNativeModule(&support);
            Assert.Equal(1, Module1.unloadRefCount);
            Assert.True(Module1.IsInitialized());
            // Pairs with CreateHandleSlotPointer above.
            Module1.ReleaseHandleSlot(&support);
        }

        [Fact]
        public void LockObjectIsFreedWhenTheDepthReturnsToZero()
        {
            // Allocated twice. The handle survives ExitLockDepth and is freed only by
            // ExitLockScope.
            Module1.EnsureHandleAllocated();
            Module1.EnsureHandleAllocated();
            Assert.True(Module1.TryEnterLock());
            Assert.True(Module1.TryExitLock());

            Module1.ExitLockDepth();
            Assert.True(Module1.IsHandleAllocated());
            Module1.ExitLockScope();
            Assert.False(Module1.IsHandleAllocated());
        }
    }
}
