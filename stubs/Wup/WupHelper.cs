// Stand-in for the Wup/Jce serialization library that SelreDex's launch argument uses: written from its callers.
using System;
using Wup.Jce;

namespace Wup
{
    public static class WupHelper
    {
        /// <summary>
        /// Reads a T from the bytes. Bytes that do not decode give null.
        /// </summary>
        public static T ByteToResp<T>(byte[] data) where T : JceStruct, new()
        {
            T resp = new T();
            try
            {
                resp.ReadFrom(new JceInputStream(data));
            }
            catch (Exception)
            {
                return null;
            }
            return resp;
        }
    }
}
