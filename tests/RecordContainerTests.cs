using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Security.Tests
{
    public unsafe class RecordContainerTests
    {
        [Fact]
        public void ReserveFillAndRelease()
        {
            std.UserInfoVector vector = default;
            // Reserving zero fails and leaves the vector unallocated.
            Assert.False(Module1.ReserveUserInfos(&vector, 0));
            Assert.True(vector._Myfirst == null);

            Assert.True(Module1.ReserveUserInfos(&vector, 4));
            Assert.True(vector._Myfirst == vector._Mylast);
            // Room for 4 with none used yet, so first equals last.
            Assert.Equal(4, vector._Myend - vector._Myfirst);

            udbauth.YYUserInfo info = default;
            info.uStatus = 3;
            // FillUserInfos returns the new end. The caller has to store it in _Mylast itself.
            vector._Mylast = Module1.FillUserInfos(&vector, vector._Myfirst, 2, &info);
            Assert.Equal(2, vector._Mylast - vector._Myfirst);
            Assert.Equal(3u, vector._Myfirst[1].uStatus);

            Module1.ReleaseUserInfos(&vector);
            Assert.True(vector._Myfirst == null && vector._Mylast == null && vector._Myend == null);

            // Asking for more than the element maximum throws instead of allocating.
            Assert.Throws<ArgumentOutOfRangeException>(() => ReserveOverTheMaximum());
        }

        static void ReserveOverTheMaximum()
        {
            std.UserInfoVector vector = default;
            Module1.ReserveUserInfos(&vector, 24970741);
        }

        [Fact]
        public void IteratorsStayWithinFirstAndLast()
        {
            std.UserInfoVector vector = default;
            Module1.ReserveUserInfos(&vector, 3);
            vector._Mylast = vector._Myend;
            // The iterators reach the vector through a GCHandle stored in _Myownedaux. It is freed
            // before the vector is released.
            GCHandle link = GCHandle.Alloc((IntPtr)(&vector));
            vector._Myownedaux = (int)GCHandle.ToIntPtr(link);
            std.UserInfoIterator first, it;
            Module1.InitUserInfoIterator(&first, vector._Myfirst, (std._Container_base_aux*)&vector);
            Module1.InitUserInfoIterator(&it, vector._Myfirst, (std._Container_base_aux*)&vector);

            // Three steps land exactly on last, which equals end here. One more step is out of
            // bounds.
            Module1.AdvanceUserInfoIterator(&it, 3);
            Assert.Equal(3, Module1.UserInfoIteratorDifference(&it, &first));
            Assert.Equal(-3, Module1.UserInfoIteratorDifference(&first, &it));
            Assert.True(Module1.UserInfoIteratorNotEquals(&it, &first));

            // Out of bounds the C runtime's invalid-parameter handler is called; it is not in the C
            // library here, so the call fails instead of ending the process.
            IntPtr i = (IntPtr)(&it), v = (IntPtr)(&vector), past = (IntPtr)(vector._Myend + 1);
            Assert.Throws<EntryPointNotFoundException>(() => Module1.AdvanceUserInfoIterator((std.UserInfoIterator*)i, 1));
            Assert.Throws<EntryPointNotFoundException>(() => Module1.InitUserInfoIterator((std.UserInfoIterator*)i, (udbauth.YYUserInfo*)past, (std._Container_base_aux*)v));

            link.Free();
            Module1.ReleaseUserInfos(&vector);
        }
    }
}
