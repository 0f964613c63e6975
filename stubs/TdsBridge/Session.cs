// Stand-in for SQL Server: a small TDS server that hands each request on to PostgreSQL.
// This file: one client session (prelogin, login, SQL batch, RPC, bulk load, transactions) and its PostgreSQL connection.
using System.Data;
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace TdsBridge;

class Session(TcpClient client)
{
    const int Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF, More = 0x01, Err = 0x02, Count = 0x10;
    static readonly byte[] Tx = BitConverter.GetBytes(1L);   // the one transaction descriptor handed out
    NpgsqlConnection pg;
    NpgsqlConnectionStringBuilder cs;
    int packetSize = 4096;
    readonly Dictionary<string, Proc> procs = new(StringComparer.OrdinalIgnoreCase);
    string bulkTable;   // the table of the last INSERT BULK, which the bulk load that follows fills

    record Proc(string Name, bool Void, List<(string Name, string Type)> Args, bool Cursors = false);

    public void Run()
    {
        using var _ = client;
        var s = client.GetStream();
        try
        {
            while (Packets.Read(s) is var (type, status, data))
            {
                var w = new Tw();
                switch (type)
                {
                    case 0x12: w.Bytes([0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                                        15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0]); break;   // PRELOGIN: ENCRYPTION=NOT_SUP
                    case 0x10: if (!Login(data, w)) { w.Send(s, packetSize); return; } break;
                    case 0x01: Request(w, status, Done, () => Batch(data, w)); break;
                    case 0x03: Request(w, status, DoneProc, () => Rpc(data, w)); break;
                    case 0x07: Request(w, status, Done, () => BulkLoad(data, w)); break;
                    case 0x0E: Request(w, status, Done, () => TransactionManager(data, w)); break;
                    case 0x06: w.Done(Done, 0x20, 0, 0); break;   // attention: nothing is running
                    default: w.Error(50000, 16, $"TDS request type {type} is not supported"); w.Done(Done, Err, 0, 0); break;
                }
                w.Send(s, packetSize);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine($"session dropped: {e}"); }
        finally { pg?.Dispose(); }
    }

    // LOGIN7: the login's database name, lower-cased, is the PostgreSQL database (master: postgres).
    // Credentials are not checked.
    bool Login(byte[] d, Tw w)
    {
        int U16(int o) => d[o] | d[o + 1] << 8;
        var db = Encoding.Unicode.GetString(d, U16(68), U16(70) * 2).Trim();
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        Func<string, string> env = Environment.GetEnvironmentVariable;
        cs = new NpgsqlConnectionStringBuilder
        {
            Host = env("PGHOST") ?? "127.0.0.1",
            Port = int.Parse(env("PGPORT") ?? "5432"),
            Username = env("PGUSER") ?? "postgres",
            Database = db.Length > 0 && !db.Equals("master", StringComparison.OrdinalIgnoreCase) ? db.ToLowerInvariant() : "postgres",
        };
        try
        {
            pg = new NpgsqlConnection(cs.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"login to {cs.Database} failed: {e.Message}");
            w.Error(18456, 14, $"Login failed: {e.Message}");
            w.Done(Done, Err, 0, 0);
            return false;
        }
        w.EnvChange(1, db, "master");
        w.EnvChange(7, Tw.Collation, []);
        w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
        w.Token(0xAD, () => { w.U8(1); w.Bytes([0x74, 0, 0, 4]); w.BStr("Microsoft SQL Server"); w.Bytes([15, 0, 0x07, 0xD0]); });
        w.Done(Done, 0, 0, 0);
        return true;
    }

    // Runs one request; a failure becomes an ERROR token (PostgreSQL's message text) and a final DONE with the error bit.
    void Request(Tw w, int status, int doneToken, Action run)
    {
        try
        {
            if (pg.State != ConnectionState.Open) pg.Open();
            if ((status & 0x08) != 0) { Exec("ROLLBACK"); Exec("DISCARD ALL"); procs.Clear(); }   // RESETCONNECTION (pooled reopen)
            run();
        }
        catch (Exception e) when (e is not IOException)
        {
            Console.Error.WriteLine($"error sent: {e.Message}");
            w.Error(e is SqlError se ? se.Number : 50000, 16, e is PostgresException pe ? pe.MessageText : e.Message);
            w.Done(doneToken, Err, 0, 0);
        }
    }

    class SqlError(int number, string msg) : Exception(msg) { public int Number = number; }

    void Batch(byte[] data, Tw w)
    {
        int headers = BitConverter.ToInt32(data, 0);
        var cmd = new NpgsqlCommand(null, pg);
        var text = Encoding.Unicode.GetString(data, headers, data.Length - headers);
        if ((bulkTable = TSql.BulkTarget(text)) == null && TSql.Translate(text, cmd, cs) is string sql)
        {
            cmd.CommandText = sql;
            Results(cmd, w, Done);
        }
        w.Done(Done, 0, 0, 0);
    }

    // A bulk load (SqlBulkCopy, after its INSERT BULK): COLMETADATA, then a ROW token per row, each row
    // inserted into the table by column order.
    void BulkLoad(byte[] data, Tw w)
    {
        var r = new Rd(data);
        if (bulkTable == null || r.U8() != 0x81) throw new SqlError(4804, "A bulk load must follow INSERT BULK.");
        var cols = new TdsType.Ti[r.U16()];
        for (int i = 0; i < cols.Length; i++)
        {
            r.I32();   // user type
            r.U16();   // flags
            cols[i] = TdsType.ReadType(r);
            r.BStr();   // column name
        }
        using var cmd = new NpgsqlCommand($"INSERT INTO {bulkTable} VALUES ({string.Join(", ", cols.Select((_, i) => $"${i + 1}"))})", pg);
        int rows = 0;
        for (; r.More && r.Peek == 0xD1; rows++)
        {
            r.U8();
            cmd.Parameters.Clear();
            foreach (var c in cols) cmd.Parameters.Add(new NpgsqlParameter { Value = TdsType.ReadData(r, c) });
            cmd.ExecuteNonQuery();
        }
        bulkTable = null;
        w.Done(Done, Count, 0, rows);
    }

    void Rpc(byte[] data, Tw w)
    {
        var r = new Rd(data);
        r.SkipHeaders();
        int len = r.U16();
        int procId = len == 0xFFFF ? r.U16() : 0;
        string name = procId == 0 ? r.UStr(len) : null;
        r.U16();   // option flags
        var ps = new List<(string Name, object Value)>();
        while (r.More && r.Peek != 0x80 && r.Peek != 0xFF)
        {
            var pn = r.BStr();
            r.U8();   // status (output parameters are not supported)
            ps.Add((pn, TdsType.ReadValue(r)));
        }

        if (procId == 10)   // sp_executesql: @stmt, @params, then the parameters, which Npgsql takes as @name
        {
            var cmd = new NpgsqlCommand(null, pg);
            foreach (var (pn, v) in ps.Skip(2)) cmd.Parameters.Add(new NpgsqlParameter(pn.TrimStart('@'), v));
            var sql = TSql.Translate((string)ps[0].Value, cmd, cs);
            if (sql != null) { cmd.CommandText = sql; Results(cmd, w, DoneInProc); }
        }
        else if (procId != 0) throw new SqlError(2812, $"Could not find stored procedure with ProcID {procId}.");
        else CallFunction(name, ps, w);
        w.U8(0x79);
        w.I32(0);   // RETURNSTATUS
        w.Done(DoneProc, 0, 0, 0);
    }

    // A stored procedure is the PostgreSQL function of the same name: SELECT * FROM f(arg => $1::argtype, ...).
    void CallFunction(string name, List<(string Name, object Value)> ps, Tw w)
    {
        var bare = name.Replace("[", "").Replace("]", "");
        if (bare.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) bare = bare[4..];
        var f = Lookup(bare) ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var cmd = new NpgsqlCommand { Connection = pg };
        var args = new List<string>();
        if (f.Args is [("params", "jsonb")])   // over PostgreSQL's 100 arguments: one JSON object of them all
        {
            var all = ps.ToDictionary(p => p.Name.TrimStart('@'), p => p.Value is DBNull ? null : p.Value);
            cmd.Parameters.Add(new NpgsqlParameter { Value = System.Text.Json.JsonSerializer.Serialize(all) });
            args.Add("params => $1::jsonb");
            ps = [];
        }
        foreach (var (pn, v) in ps)
        {
            var a = f.Args.Find(x => string.Equals(x.Name, pn.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            if (a.Name == null || args.Exists(x => x.StartsWith(Quote(a.Name) + " "))) continue;   // not an argument: ignored
            cmd.Parameters.Add(new NpgsqlParameter { Value = v });
            args.Add($"{Quote(a.Name)} => ${cmd.Parameters.Count}::{a.Type}");
        }
        cmd.CommandText = $"SELECT * FROM public.{Quote(f.Name)}({string.Join(", ", args)})";
        if (f.Void) cmd.ExecuteNonQuery();
        else if (f.Cursors) Cursors(cmd, w);
        else Results(cmd, w, DoneInProc);
    }

    static string Quote(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";

    // The function's input arguments and declared types (pg_proc, public schema, name matched ignoring case).
    Proc Lookup(string name)
    {
        if (procs.TryGetValue(name, out var f)) return f;
        using var cmd = new NpgsqlCommand(
            @"SELECT p.oid::int8, p.proname::text, p.prorettype = 'void'::regtype, a.name, format_type(a.typ, NULL), a.mode,
                     p.prorettype = 'refcursor'::regtype
              FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
              LEFT JOIN LATERAL unnest(p.proargnames,
                    coalesce(p.proargmodes::text[], array_fill('i'::text, ARRAY[p.pronargs::int])),
                    coalesce(p.proallargtypes, p.proargtypes::oid[])) AS a(name, mode, typ) ON true
              WHERE n.nspname = 'public' AND lower(p.proname) = lower($1)
              ORDER BY p.oid", pg);
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        using var rd = cmd.ExecuteReader();
        long oid = 0;
        while (rd.Read())
        {
            if (f == null) { oid = rd.GetInt64(0); f = new Proc(rd.GetString(1), rd.GetBoolean(2), [], rd.GetBoolean(6)); }
            else if (rd.GetInt64(0) != oid) break;   // an overload: the first one is used
            if (!rd.IsDBNull(3) && rd.GetString(5) is "i" or "b" or "v") f.Args.Add((rd.GetString(3), rd.GetString(4)));
        }
        if (f != null) procs[name] = f;
        return f;
    }

    // A procedure whose result sets have columns known only when it runs (a report with one column per
    // store or customer) is a function returning refcursors it declared WITH HOLD: each is sent as a result set.
    void Cursors(NpgsqlCommand cmd, Tw w)
    {
        var names = new List<string>();
        using (var rd = cmd.ExecuteReader()) while (rd.Read()) names.Add(rd.GetString(0));
        foreach (var n in names)
        {
            Results(new NpgsqlCommand($"FETCH ALL FROM {Quote(n)}", pg), w, DoneInProc);
            Exec($"CLOSE {Quote(n)}");
        }
    }

    // Sends every result set of the command; without one, the rows changed go in a DONE the client adds up.
    static void Results(NpgsqlCommand cmd, Tw w, int doneToken)
    {
        using var rd = cmd.ExecuteReader();
        bool sets = false;
        do
        {
            if (rd.FieldCount > 0) w.Done(doneToken, More | Count, 0xC1, TdsType.WriteResult(w, rd));
            sets |= rd.FieldCount > 0;
        } while (rd.NextResult());
        if (!sets && rd.RecordsAffected >= 0) w.Done(doneToken, More | Count, 0, rd.RecordsAffected);
    }

    void Exec(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    // Transaction manager request: begin (5), commit (7), rollback (8) map to the same PostgreSQL statements.
    void TransactionManager(byte[] data, Tw w)
    {
        var r = new Rd(data);
        r.SkipHeaders();
        switch (r.U16())
        {
            case 5: Exec("BEGIN"); w.EnvChange(8, Tx, []); break;
            case 7: Exec("COMMIT"); w.EnvChange(9, [], Tx); break;
            case 8: Exec("ROLLBACK"); w.EnvChange(10, [], Tx); break;
            default: throw new NotSupportedException("transaction request not supported");
        }
        w.Done(Done, 0, 0, 0);
    }
}
