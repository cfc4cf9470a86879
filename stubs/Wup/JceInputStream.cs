// Stand-in for the Wup/Jce serialization library that SelreDex's launch argument uses: written from its callers.
using System.IO;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Reads the tagged fields that JceOutputStream writes. Truncated bytes or a field of the wrong
    /// type throw.
    /// </summary>
    public class JceInputStream
    {
        private readonly byte[] buf;
        private int pos;

        public JceInputStream(byte[] bs)
        {
            buf = bs;
        }

        /// <summary>
        /// Scans the heads from the start of the struct for the tag, skipping other fields, and
        /// reads a string or an int, as the default value is. An absent tag gives the default
        /// value back, or throws when it is required.
        /// </summary>
        public object Read(object defaultValue, int tag, bool isRequire)
        {
            pos = 0;
            while (pos < buf.Length)
            {
                int type = buf[pos] & 0x0F;
                int t = buf[pos++] >> 4;
                if (t == 15)
                {
                    t = buf[pos++];
                }
                if (t == tag)
                {
                    if (defaultValue is string)
                    {
                        return ReadString(type);
                    }
                    return (int)ReadLong(type);
                }
                if (type == 6 || type == 7)
                {
                    ReadString(type);
                }
                else
                {
                    ReadLong(type);
                }
            }
            if (isRequire)
            {
                throw new InvalidDataException("required tag " + tag + " is absent");
            }
            return defaultValue;
        }

        /// <summary>
        /// Types 0 to 3 hold 1, 2, 4 or 8 bytes, big-endian and signed; type 12 is zero.
        /// </summary>
        private long ReadLong(int type)
        {
            if (type == 12)
            {
                return 0;
            }
            if (type > 3)
            {
                throw new InvalidDataException("type " + type + " is not an integer");
            }
            int size = 1 << type;
            long n = (sbyte)buf[pos];
            for (int i = 1; i < size; i++)
            {
                n = (n << 8) | buf[pos + i];
            }
            pos += size;
            return n;
        }

        /// <summary>
        /// Type 6 has a 1-byte length and type 7 a 4-byte one, then the UTF-8 bytes.
        /// </summary>
        private string ReadString(int type)
        {
            int len;
            if (type == 6)
            {
                len = buf[pos++];
            }
            else if (type == 7)
            {
                len = (int)ReadLong(2);
            }
            else
            {
                throw new InvalidDataException("type " + type + " is not a string");
            }
            string s = Encoding.UTF8.GetString(buf, pos, len);
            pos += len;
            return s;
        }
    }
}
