using Xunit;

namespace Security.Tests
{
    public unsafe class PackTests
    {
        /// <summary>
        /// The offsets used here and below must match the Pack and Unpack layouts: the buffer
        /// pointer sits at 4, and the error byte follows the pointer at 8.
        /// </summary>
        static Pack NewPack(PackBuffer* buffer)
        {
            Pack pack = default;
            *(PackBuffer**)((byte*)&pack + 4) = buffer;
            return pack;
        }

        static Unpack NewUnpack(PackBuffer* buffer)
        {
            Unpack unpack = default;
            Module1.InitUnpack(&unpack, Module1.GetPackBufferData(buffer), Module1.GetPackBufferSize(buffer));
            return unpack;
        }

        /// <summary>
        /// The error byte is at 16 with 8-byte pointers and at 12 with 4-byte ones.
        /// </summary>
        static byte PackError(Pack* pack)
        {
            return *((byte*)pack + 8 + sizeof(void*));
        }

        static byte UnpackError(Unpack* unpack)
        {
            return *((byte*)unpack + 8 + sizeof(void*));
        }

        /// <summary>
        /// The fields fill offsets 4 to 21: 1 + 1 + 2 + 8 + 4 + 2 = 18 bytes, with no padding
        /// between them.
        /// </summary>
        static StreamGroupID Group(byte a, byte b, ushort c, ulong d, uint e, ushort f)
        {
            StreamGroupID group = default;
            byte* g = (byte*)&group;
            g[4] = a;
            g[5] = b;
            *(ushort*)(g + 6) = c;
            *(ulong*)(g + 8) = d;
            *(uint*)(g + 16) = e;
            *(ushort*)(g + 20) = f;
            return group;
        }

        [Fact]
        public void StreamGroupIdRoundTripsInEighteenBytes()
        {
            PackBuffer buffer;
            Module1.InitPackBuffer(&buffer);
            Pack pack = NewPack(&buffer);
            // Every byte differs, so a swapped or shifted field fails the memcmp.
            StreamGroupID sent = Group(1, 2, 0x0304, 0x05060708090A0B0C, 0x0D0E0F10, 0x1112);

            Module1.PackStreamGroupID(&sent, &pack);
            Assert.Equal(18u, Module1.GetPackBufferSize(&buffer));

            Unpack unpack = NewUnpack(&buffer);
            StreamGroupID got = default;
            Module1.UnpackStreamGroupID(&got, &unpack);
            // Bytes 0 to 3 are not part of the packed form, so the comparison starts at offset 4.
            Assert.Equal(0, Module1.memcmp((byte*)&sent + 4, (byte*)&got + 4, 18));
            Assert.Equal(0u, Module1.GetUnpackRemaining(&unpack));
            Assert.Equal(0, UnpackError(&unpack));
            Module1.DestroyPackBuffer(&buffer);
        }

        [Fact]
        public void PresenterLiveParamRoundTrips()
        {
            PackBuffer buffer;
            Module1.InitPackBuffer(&buffer);
            Pack pack = NewPack(&buffer);
            PresenterLiveParam sent = default;
            *((byte*)&sent + 4) = 5;
            *(ushort*)((byte*)&sent + 6) = 600;
            *(ulong*)((byte*)&sent + 8) = ulong.MaxValue - 1;

            // 1 + 2 + 8 = 11 bytes. MaxValue - 1 makes sure all eight bytes of the last field
            // carry through.
            Module1.PackPresenterLiveParam(&sent, &pack);
            Unpack unpack = NewUnpack(&buffer);
            PresenterLiveParam got = default;
            Module1.UnpackPresenterLiveParam(&got, &unpack);

            Assert.Equal(11u, Module1.GetPackBufferSize(&buffer));
            Assert.Equal(5, *((byte*)&got + 4));
            Assert.Equal(600, *(ushort*)((byte*)&got + 6));
            Assert.Equal(ulong.MaxValue - 1, *(ulong*)((byte*)&got + 8));
            Module1.DestroyPackBuffer(&buffer);
        }

        [Fact]
        public void FuzzyQueryParamRoundTripsAndOnlyOneReadsTrue()
        {
            PackBuffer buffer;
            Module1.InitPackBuffer(&buffer);
            Pack pack = NewPack(&buffer);
            FuzzyQueryParam sent = default;
            *(ushort*)((byte*)&sent + 6) = 7;
            *(ushort*)((byte*)&sent + 8) = 8;
            *(uint*)((byte*)&sent + 12) = 90000;
            *((byte*)&sent + 4) = 1;
            // The first record carries a flag of 1, the second a flag of 2. Only 1 reads back as
            // true, and 2 reads back as 0.
            Module1.PackFuzzyQueryParam(&sent, &pack);
            *((byte*)&sent + 4) = 2;
            Module1.PackFuzzyQueryParam(&sent, &pack);

            Unpack unpack = NewUnpack(&buffer);
            FuzzyQueryParam first = default, second = default;
            Module1.UnpackFuzzyQueryParam(&first, &unpack);
            Module1.UnpackFuzzyQueryParam(&second, &unpack);

            Assert.Equal(1, *((byte*)&first + 4));
            Assert.Equal(0, *((byte*)&second + 4));
            Assert.Equal(7, *(ushort*)((byte*)&second + 6));
            Assert.Equal(8, *(ushort*)((byte*)&second + 8));
            Assert.Equal(90000u, *(uint*)((byte*)&second + 12));
            Module1.DestroyPackBuffer(&buffer);
        }

        [Fact]
        public void LessStreamGroupIdOrdersByMemoryBytes()
        {
            // 0x0100 lies in memory as 00 01, 0x0001 as 01 00: numerically larger, first in byte order.
            StreamGroupID a = Group(1, 1, 1, 0x0100, 0, 0);
            StreamGroupID b = Group(1, 1, 1, 0x0001, 0, 0);

            // The order is strict: neither the reversed pair nor a value against itself counts as
            // less.
            Assert.True(Module1.LessStreamGroupID(&a, &b));
            Assert.False(Module1.LessStreamGroupID(&b, &a));
            Assert.False(Module1.LessStreamGroupID(&a, &a));
        }

        [Fact]
        public void BlobOver65535BytesSetsTheErrorAndGoesOutEmpty()
        {
            PackBuffer buffer;
            Module1.InitPackBuffer(&buffer);
            Pack pack = NewPack(&buffer);
            // 70000 is above the 65535 a 16-bit length can hold. The error is set and only a zero
            // length of 2 bytes is written.
            byte[] blob = new byte[70000];
            fixed (byte* data = blob)
            {
                Module1.WritePackBlob(&pack, data, 70000);
            }

            Assert.Equal(1, PackError(&pack));
            Assert.Equal(2u, Module1.GetPackBufferSize(&buffer));
            Assert.Equal(0, *(ushort*)Module1.GetPackBufferData(&buffer));
            Module1.DestroyPackBuffer(&buffer);
        }

        [Fact]
        public void ReadPastTheEndSetsTheErrorAndReturnsWhatRemains()
        {
            byte[] bytes = { 1, 2, 3 };
            fixed (byte* data = bytes)
            {
                Unpack unpack = default;
                Module1.InitUnpack(&unpack, data, 3);
                // Asks for 5 of the 3 bytes. The read returns the start, cuts k to 3, empties the
                // reader and sets the error. Later pops give 0.
                uint k = 5;

                sbyte* read = Module1.ReadUnpackBytes(&unpack, &k);

                Assert.True(read == (sbyte*)data);
                Assert.Equal(3u, k);
                Assert.Equal(0u, Module1.GetUnpackRemaining(&unpack));
                Assert.Equal(1, UnpackError(&unpack));
                Assert.Equal(0u, Module1.PopUInt32(&unpack));
            }
        }

        [Fact]
        public void ReplaceOverwritesInPlaceAndFlagsARangePastTheEnd()
        {
            PackBuffer buffer;
            Module1.InitPackBuffer(&buffer);
            Pack pack = NewPack(&buffer);
            // Little-endian in memory as 11 22 33 44. Writing AA BB at offset 1 gives 11 AA BB 44,
            // read as 0x44BBAA11, with the size unchanged.
            Module1.WriteUInt32(&pack, 0x44332211);
            ushort rep = 0xBBAA;

            // The return value is offset plus length: 1 + 2 = 3.
            Assert.Equal(3u, Module1.ReplacePackBytes(&pack, 1, &rep, 2));
            Assert.Equal(0x44BBAA11u, *(uint*)Module1.GetPackBufferData(&buffer));
            Assert.Equal(4u, Module1.GetPackBufferSize(&buffer));
            Assert.Equal(0, PackError(&pack));

            // 3 + 2 = 5 is past the 4 bytes written, so the error is set.
            Assert.Equal(5u, Module1.ReplacePackBytes(&pack, 3, &rep, 2));
            Assert.Equal(1, PackError(&pack));
            Module1.DestroyPackBuffer(&buffer);
        }

        [Fact]
        public void ProxyStructsWriteTheirFieldsInCommentOrder()
        {
            PackBuffer buffer;
            Module1.InitPackBuffer(&buffer);
            Pack pack = NewPack(&buffer);
            // A count of 2 at offset 24 with the array pointer at 28 packs the count followed by
            // both ids. The int at 44 does not appear in the stream.
            uint* ids = stackalloc uint[] { 31, 32 };
            PPresenterGetProxyListReq req = default;
            byte* r = (byte*)&req;
            *(ulong*)(r + 8) = 1;
            r[16] = 2;
            *(uint*)(r + 24) = 2;
            *(uint**)(r + 28) = ids;
            *(int*)(r + 44) = 1;
            r[48] = 4;
            *(ushort*)(r + 50) = 5;
            *(ulong*)(r + 52) = 6;
            r[80] = 7;
            *(uint*)(r + 84) = 8;
            *(uint*)(r + 88) = 9;
            *(uint*)(r + 92) = 10;
            *(uint*)(r + 96) = 11;
            *(uint*)(r + 100) = 12;
            *(ulong*)(r + 104) = 13;
            Module1.PackProxyListRequest(&req, &pack);

            ProxyAddressInfo address = default;
            *(uint*)((byte*)&address + 4) = 0x7F000001;
            *(ushort*)((byte*)&address + 8) = 8080;
            SlaveProxyInfo slave = default;
            byte* s = (byte*)&slave;
            *(uint*)(s + 4) = 14;
            *(uint*)(s + 12) = 1;
            *(ProxyAddressInfo**)(s + 16) = &address;
            *(uint*)(s + 60) = 0x7F000002;
            *(ushort*)(s + 64) = 9090;
            Module1.PackSlaveProxyInfo(&slave, &pack);

            Unpack u = NewUnpack(&buffer);
            Assert.Equal(1ul, Module1.PopUInt64(&u));
            Assert.Equal(2, Module1.PopUInt8(&u));
            Assert.Equal(2u, Module1.PopUInt32(&u));
            Assert.Equal(31u, Module1.PopUInt32(&u));
            Assert.Equal(32u, Module1.PopUInt32(&u));
            Assert.Equal(4, Module1.PopUInt8(&u));
            Assert.Equal(5, Module1.PopUInt16(&u));
            Assert.Equal(6ul, Module1.PopUInt64(&u));
            Assert.Equal(7, Module1.PopUInt8(&u));
            for (uint i = 8; i <= 12; i++)
            {
                Assert.Equal(i, Module1.PopUInt32(&u));
            }
            Assert.Equal(13ul, Module1.PopUInt64(&u));
            Assert.Equal(14u, Module1.PopUInt32(&u));
            Assert.Equal(1u, Module1.PopUInt32(&u));
            Assert.Equal(0x7F000001u, Module1.PopUInt32(&u));
            Assert.Equal(8080, Module1.PopUInt16(&u));
            // A slave field left at its default packs as this zero between the address list and
            // the last address.
            Assert.Equal(0u, Module1.PopUInt32(&u));
            Assert.Equal(0x7F000002u, Module1.PopUInt32(&u));
            Assert.Equal(9090, Module1.PopUInt16(&u));
            Assert.Equal(0u, Module1.GetUnpackRemaining(&u));
            Assert.Equal(0, PackError(&pack));
            Module1.DestroyPackBuffer(&buffer);
        }

        [Fact]
        public void ProxyListPacketBuildersGiveNoPacket()
        {
            // Both builders return an empty string for these arguments.
            using (YYProtocolPacket packet = new YYProtocolPacket())
            {
                Assert.Equal("", packet.PAudienceGetProxyListReqPacket(1, 2, 3, new System.Collections.ArrayList { "a" }));
                Assert.Equal("", packet.PPresenterGetProxyListReqPacket(2, 1, new System.Collections.ArrayList { "a" }));
            }
        }
    }
}
