// Stand-in for SQL Server: a small TDS server that hands each request on to PostgreSQL.
// This file: TDS parameter values in (TYPE_INFO + value to a .NET value for Npgsql) and result columns out.
using System.Globalization;
using System.Numerics;
using System.Text;
using Npgsql;

namespace TdsBridge;

/// <summary>
/// Reads parameter and bulk-load values only for the type tokens in its switches, and any other
/// token, such as datetimeoffset (0x2B), xml or sql_variant, throws NotSupportedException, whereas
/// SQL Server accepts those types. Each result set is read from the reader in full before any token
/// is written, and every column is announced as nullable with user type 0, whereas SQL Server
/// reports each column's own nullability.
/// </summary>
static class TdsType
{
    static readonly DateTime Y1900 = new(1900, 1, 1);
    static Encoding Ansi => Encoding.GetEncoding(1256);   // matches the collation announced at login

    // Reads TYPE_INFO and the value of one RPC parameter; NULL comes back as DBNull.
    public static object ReadValue(Rd r) => ReadData(r, ReadType(r));

    // A column's or parameter's TYPE_INFO: the type, its length (or maximum length) and scale.
    public readonly record struct Ti(byte T, int Len, byte Scale);

    public static Ti ReadType(Rd r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
                return new(t, r.U8(), 0);
            case 0x6A: case 0x6C:                                                   // DECIMALN NUMERICN: length, precision, scale
            {
                int len = r.U8();
                r.U8();
                return new(t, len, r.U8());
            }
            case 0x28: return new(t, 3, 0);                                         // DATEN
            case 0x29: case 0x2A: return new(t, 0, r.U8());                        // TIMEN DATETIME2N
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:     // NVARCHAR NCHAR VARCHAR CHAR VARBINARY BINARY
            {
                int max = r.U16();
                // The five collation bytes are skipped, and every varchar, char and text value is
                // then decoded with code page 1256, whereas SQL Server decodes by the collation
                // sent here.
                if (t != 0xA5 && t != 0xAD) r.Bytes(5);   // collation
                return new(t, max, 0);
            }
            case 0x22: case 0x23: case 0x63:                                        // IMAGE TEXT NTEXT
                r.I32();
                if (t != 0x22) r.Bytes(5);
                return new(t, 0, 0);
            default:
                throw new NotSupportedException($"parameter type 0x{t:X2} is not supported");
        }
    }

    // Reads one value of the type (an RPC parameter's, or a column's in a bulk load row).
    public static object ReadData(Rd r, Ti ti)
    {
        byte t = ti.T;
        int n;
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                n = r.U8();
                return n == 0 ? DBNull.Value : Fixed(t, r.Bytes(n));
            case 0x6A: case 0x6C:
            {
                n = r.U8();
                if (n == 0) return DBNull.Value;
                var b = new byte[17];
                r.Bytes(n).CopyTo(b, 0);
                // A value that needs the top four of the sixteen magnitude bytes throws here,
                // whereas SQL Server's decimal holds all 38 digits in those sixteen bytes.
                if (BitConverter.ToInt32(b, 13) != 0) throw new OverflowException("decimal value too large");
                return new decimal(BitConverter.ToInt32(b, 1), BitConverter.ToInt32(b, 5), BitConverter.ToInt32(b, 9), b[0] == 0, ti.Scale);
            }
            case 0x28:
                n = r.U8();
                return n == 0 ? DBNull.Value : DateTime.MinValue.AddDays(UInt(r.Bytes(3)));
            case 0x29: case 0x2A:
            {
                n = r.U8();
                if (n == 0) return DBNull.Value;
                var b = r.Bytes(n);
                int tl = t == 0x29 ? n : n - 3;
                long ticks = UInt(b[..tl]) * (long)Math.Pow(10, 7 - ti.Scale);
                return t == 0x29 ? new TimeSpan(ticks) : new DateTime(UInt(b[tl..]) * TimeSpan.TicksPerDay + ticks);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                bool text = t != 0xA5 && t != 0xAD;
                byte[] v = ti.Len == 0xFFFF ? r.Plp() : (n = r.U16()) == 0xFFFF ? null : r.Bytes(n);
                return v == null ? DBNull.Value : !text ? v : t >= 0xE7 ? Encoding.Unicode.GetString(v) : Ansi.GetString(v);
            }
            default:                                                                // IMAGE TEXT NTEXT
            {
                n = r.I32();
                if (n == -1) return DBNull.Value;
                var v = r.Bytes(n);
                return t == 0x22 ? v : t == 0x63 ? Encoding.Unicode.GetString(v) : Ansi.GetString(v);
            }
        }
    }

    static long UInt(byte[] b)
    {
        long v = 0;
        for (int i = b.Length - 1; i >= 0; i--) v = v << 8 | b[i];
        return v;
    }

    static object Fixed(byte t, byte[] b) => (t, b.Length) switch
    {
        (0x26, 1) => (int)b[0],
        (0x26, 2) => (int)BitConverter.ToInt16(b),
        (0x26, 4) => BitConverter.ToInt32(b),
        (0x26, 8) => BitConverter.ToInt64(b),
        (0x68, _) => b[0] != 0,
        (0x6D, 4) => BitConverter.ToSingle(b),
        (0x6D, 8) => BitConverter.ToDouble(b),
        (0x6E, 4) => BitConverter.ToInt32(b) / 10000m,
        (0x6E, 8) => ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m,
        (0x6F, 4) => Y1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2)),
        (0x6F, 8) => Y1900.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3)),
        (0x24, 16) => new Guid(b),
        _ => throw new NotSupportedException($"parameter type 0x{t:X2} length {b.Length} is not supported"),
    };

    enum K { Int, Long, Bit, Dec, F4, F8, Date, DT2, Time, Guid, Bin, Str }

    // Reads a whole PostgreSQL result set, then writes COLMETADATA and one ROW per row. Returns the row count.
    public static int WriteResult(Tw w, NpgsqlDataReader rd)
    {
        int cols = rd.FieldCount;
        var kinds = new K[cols];
        var scale = new int[cols];
        var plp = new bool[cols];
        for (int i = 0; i < cols; i++) kinds[i] = KindOf(rd.GetFieldType(i), rd.GetDataTypeName(i));
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var row = new object[cols];
            for (int i = 0; i < cols; i++)
            {
                if (rd.IsDBNull(i)) continue;
                var v = rd.GetValue(i);
                if (kinds[i] == K.Str)
                {
                    var s = Convert.ToString(v, CultureInfo.InvariantCulture);
                    plp[i] |= s.Length > 4000;
                    v = s;
                }
                if (v is decimal d) scale[i] = Math.Max(scale[i], d.Scale);
                row[i] = v;
            }
            rows.Add(row);
        }

        w.U8(0x81);
        w.U16(cols);
        for (int i = 0; i < cols; i++)
        {
            w.I32(0);
            w.U16(1);   // nullable
            switch (kinds[i])
            {
                case K.Int: w.U8(0x26); w.U8(4); break;
                case K.Long: w.U8(0x26); w.U8(8); break;
                case K.Bit: w.U8(0x68); w.U8(1); break;
                // Precision always goes out as 38, and the scale is the largest one seen among the
                // column's rows, whereas SQL Server sends the precision and scale the column was
                // declared with.
                case K.Dec: w.U8(0x6A); w.U8(17); w.U8(38); w.U8(scale[i]); break;
                case K.F4: w.U8(0x6D); w.U8(4); break;
                case K.F8: w.U8(0x6D); w.U8(8); break;
                case K.Date: w.U8(0x28); break;
                case K.DT2: w.U8(0x2A); w.U8(7); break;
                case K.Time: w.U8(0x29); w.U8(7); break;
                case K.Guid: w.U8(0x24); w.U8(16); break;
                case K.Bin: w.U8(0xA5); w.U16(0xFFFF); break;
                case K.Str: w.U8(0xE7); w.U16(plp[i] ? 0xFFFF : 8000); w.Bytes(Tw.Collation); break;
            }
            w.BStr(rd.GetName(i));
        }

        foreach (var row in rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < cols; i++) WriteValue(w, kinds[i], row[i], scale[i], plp[i]);
        }
        return rows.Count;
    }

    static K KindOf(Type t, string pgType) =>
        t == typeof(int) || t == typeof(short) ? K.Int :
        t == typeof(long) ? K.Long :
        t == typeof(bool) ? K.Bit :
        t == typeof(decimal) ? K.Dec :
        t == typeof(float) ? K.F4 :
        t == typeof(double) ? K.F8 :
        t == typeof(DateTime) ? (pgType == "date" ? K.Date : K.DT2) :
        t == typeof(DateOnly) ? K.Date :
        t == typeof(TimeSpan) || t == typeof(TimeOnly) ? K.Time :
        t == typeof(Guid) ? K.Guid :
        t == typeof(byte[]) ? K.Bin : K.Str;

    static void WriteValue(Tw w, K k, object v, int scale, bool plp)
    {
        if (v == null)
        {
            if (k == K.Bin || k == K.Str && plp) w.I64(-1);
            else if (k == K.Str) w.U16(0xFFFF);
            else w.U8(0);
            return;
        }
        switch (k)
        {
            case K.Int: w.U8(4); w.I32(Convert.ToInt32(v)); break;
            case K.Long: w.U8(8); w.I64((long)v); break;
            case K.Bit: w.U8(1); w.U8((bool)v ? 1 : 0); break;
            case K.F4: w.U8(4); w.Bytes(BitConverter.GetBytes((float)v)); break;
            case K.F8: w.U8(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
            case K.Guid: w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
            case K.Date: w.U8(3); Le(w, v is DateOnly d0 ? d0.DayNumber : ((DateTime)v).Ticks / TimeSpan.TicksPerDay, 3); break;
            case K.Time: w.U8(5); Le(w, (v is TimeOnly t0 ? t0.Ticks : ((TimeSpan)v).Ticks) % TimeSpan.TicksPerDay, 5); break;
            case K.DT2:
            {
                var d = (DateTime)v;
                if (d.Kind == DateTimeKind.Utc) d = d.ToLocalTime();
                w.U8(8);
                Le(w, d.Ticks % TimeSpan.TicksPerDay, 5);
                Le(w, d.Ticks / TimeSpan.TicksPerDay, 3);
                break;
            }
            case K.Dec:
            {
                var d = (decimal)v;
                int[] bits = decimal.GetBits(d);
                var m = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0])
                        * BigInteger.Pow(10, scale - d.Scale);
                var b = new byte[16];
                m.TryWriteBytes(b, out _, isUnsigned: true);
                w.U8(17);
                w.U8(d < 0 ? 0 : 1);
                w.Bytes(b);
                break;
            }
            case K.Bin: Plp(w, (byte[])v); break;
            case K.Str:
            {
                var b = Encoding.Unicode.GetBytes((string)v);
                if (plp) Plp(w, b);
                else { w.U16(b.Length); w.Bytes(b); }
                break;
            }
        }
    }

    static void Le(Tw w, long v, int n)
    {
        for (int i = 0; i < n; i++, v >>= 8) w.U8((int)v);
    }

    static void Plp(Tw w, byte[] b)
    {
        w.I64(b.Length);
        if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
        w.I32(0);
    }
}
