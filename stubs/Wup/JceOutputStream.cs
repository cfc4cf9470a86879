// Stand-in for the Wup/Jce serialization library that SelreDex's launch argument uses: written from its callers.
using System.IO;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Writes tagged fields: a head byte (tag << 4) | type, or 0xF0 | type and a tag byte for
    /// tags from 15 on, then the value, big-endian.
    /// </summary>
    public class JceOutputStream
    {
        private readonly MemoryStream ms = new MemoryStream();

        /// <summary>
        /// Writes the smallest integer type that holds n: 0 as type 12 (no payload), then 1, 2 or
        /// 4 bytes as types 0, 1, 2.
        /// </summary>
        public void Write(int n, int tag)
        {
            if (n == 0)
            {
                WriteHead(12, tag);
            }
            else if (n >= sbyte.MinValue && n <= sbyte.MaxValue)
            {
                WriteHead(0, tag);
                WriteBigEndian(n, 1);
            }
            else if (n >= short.MinValue && n <= short.MaxValue)
            {
                WriteHead(1, tag);
                WriteBigEndian(n, 2);
            }
            else
            {
                WriteHead(2, tag);
                WriteBigEndian(n, 4);
            }
        }

        /// <summary>
        /// Writes the UTF-8 bytes: type 6 with a 1-byte length up to 255 bytes, else type 7 with a
        /// 4-byte length. StartArgs passes false for the flag; the wire form does not depend on it.
        /// </summary>
        public void Write(string s, int tag, bool flag)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            if (bytes.Length <= 255)
            {
                WriteHead(6, tag);
                WriteBigEndian(bytes.Length, 1);
            }
            else
            {
                WriteHead(7, tag);
                WriteBigEndian(bytes.Length, 4);
            }
            ms.Write(bytes, 0, bytes.Length);
        }

        public byte[] ToByteArray()
        {
            return ms.ToArray();
        }

        private void WriteHead(int type, int tag)
        {
            if (tag < 15)
            {
                ms.WriteByte((byte)((tag << 4) | type));
            }
            else
            {
                ms.WriteByte((byte)(0xF0 | type));
                ms.WriteByte((byte)tag);
            }
        }

        private void WriteBigEndian(int n, int size)
        {
            for (int i = size - 1; i >= 0; i--)
            {
                ms.WriteByte((byte)(n >> (8 * i)));
            }
        }
    }
}
