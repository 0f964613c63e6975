// Stand-in for SQL Server: a small TDS server that hands each request on to PostgreSQL.
// This file: TDS packets in and out, a reader for request bodies and a writer for reply tokens.
using System.Text;

namespace TdsBridge;

static class Packets
{
    // One whole message (all packets up to the end-of-message bit); null when the client has gone.
    public static (byte type, byte status, byte[] data)? Read(Stream s)
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        do
        {
            if (!Fill(s, h)) return null;
            type = h[0];
            status |= h[1];
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(s, body)) return null;
            ms.Write(body);
        } while ((h[1] & 1) == 0);
        return (type, status, ms.ToArray());
    }

    static bool Fill(Stream s, byte[] b)
    {
        try { s.ReadExactly(b); return true; }
        catch (EndOfStreamException) { return false; }
    }
}

class Rd(byte[] b)
{
    int p;
    public bool More => p < b.Length;
    public byte Peek => b[p];
    public byte U8() => b[p++];
    public int U16() { p += 2; return b[p - 2] | b[p - 1] << 8; }
    public int I32() { p += 4; return BitConverter.ToInt32(b, p - 4); }
    public long I64() { p += 8; return BitConverter.ToInt64(b, p - 8); }
    public byte[] Bytes(int n) { p += n; return b[(p - n)..p]; }
    public string UStr(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BStr() => UStr(U8());
    public void SkipHeaders() => p += BitConverter.ToInt32(b, p);   // ALL_HEADERS: total length first

    // PLP value: u64 total length (all FF = NULL), then chunks (u32 length + data) up to a zero length.
    public byte[] Plp()
    {
        if (I64() == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }
}

class Tw
{
    readonly MemoryStream ms = new();
    public static readonly byte[] Collation = { 0x01, 0x04, 0xD0, 0x00, 0x00 };   // Arabic_CI_AS, code page 1256

    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    public void I64(long v) => ms.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] v) => ms.Write(v);
    public void BStr(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // A token with a u16 length in front of its body.
    public void Token(int token, Action body)
    {
        U8(token);
        long at = ms.Position;
        U16(0);
        body();
        var len = ms.Position - at - 2;
        ms.GetBuffer()[at] = (byte)len;
        ms.GetBuffer()[at + 1] = (byte)(len >> 8);
    }

    public void EnvChange(int type, string v, string old) => Token(0xE3, () => { U8(type); BStr(v); BStr(old); });
    public void EnvChange(int type, byte[] v, byte[] old) =>
        Token(0xE3, () => { U8(type); U8(v.Length); Bytes(v); U8(old.Length); Bytes(old); });

    public void Done(int token, int status, int curcmd, long count) { U8(token); U16(status); U16(curcmd); I64(count); }

    public void Error(int number, int cls, string msg, string proc = "") =>
        Token(0xAA, () => { I32(number); U8(1); U8(cls); UsStr(msg); BStr(""); BStr(proc); I32(1); });

    // Sends everything written as reply packets (type 4) of at most packetSize bytes.
    public void Send(Stream s, int packetSize)
    {
        var data = ms.ToArray();
        int off = 0, id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - off);
            bool last = off + n == data.Length;
            s.Write([4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0]);
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}
