// Stand-in for Greensoft.TlvLib: a small working replacement written from the callers' usage (the
// e-invoice QR text). Each record is one tag byte, one length byte, then the value bytes.
using System;
using System.IO;

namespace Greensoft.TlvLib
{
    public static class TlvEncoding
    {
        public static void WriteTlv(Stream stream, uint tag, byte[] value)
        {
            if (tag > byte.MaxValue)
                throw new ArgumentOutOfRangeException("tag", "A tag must fit in one byte.");
            if (value.Length > byte.MaxValue)
                throw new ArgumentException("A value must be at most 255 bytes long.", "value");
            stream.WriteByte((byte)tag);
            stream.WriteByte((byte)value.Length);
            stream.Write(value, 0, value.Length);
        }
    }
}
