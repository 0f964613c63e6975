// Stand-in for SQL Server: a small TDS server that hands each request on to PostgreSQL.
// This file: the T-SQL text the program sends that PostgreSQL can't read as it is. BACKUP DATABASE,
// RESTORE DATABASE and CREATE DATABASE are carried out with PostgreSQL's own tools (a backup file is a
// pg_dump archive); SQL Server's catalog views, global temporary tables and OPENROWSET(BULK) are
// rewritten into PostgreSQL queries; ALTER DATABASE options and file renames have nothing to do here.
// SqlBulkCopy into a #temp table: the temp table becomes a PostgreSQL one (pg_temp), SqlBulkCopy's
// first query gets the table's columns, INSERT BULK names the table the bulk load then fills
// (Session), and UPDATE … FROM t INNER JOIN #temp ON … becomes PostgreSQL's UPDATE … FROM #temp WHERE ….
// A database file's "physical name" is <data directory>/<database>.mdf (and _log.ldf): the folder
// the program writes its temporary backups to.
using System.Diagnostics;
using System.Text.RegularExpressions;
using Npgsql;

namespace TdsBridge;

static class TSql
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    const string Name = @"(\[(?:[^\]]|\]\])+\]|[\w.]+)", Lit = @"N?'((?:[^']|'')*)'";
    static readonly Regex Backup = new(@"\bBACKUP\s+DATABASE\s+" + Name + @"\s+TO\s+DISK\s*=\s*" + Lit + @"(\s*WITH\s+[\w\s,=]*?)?(?=\s*(;|\bALTER\b|\bRESTORE\b|\bBACKUP\b|$))", I);
    static readonly Regex Restore = new(@"\bRESTORE\s+DATABASE\s+" + Name + @"\s+FROM\s+DISK\s*=\s*" + Lit + @"(\s*WITH\s+(?:N?'(?:[^']|'')*'|[^'])*?)?(?=\s*(;|\bALTER\b|\bRESTORE\b|\bBACKUP\b|$))", I);
    static readonly Regex Create = new(@"\bCREATE\s+DATABASE\s+" + Name + @"(\s+ON\s+(?:N?'(?:[^']|'')*'|[^'])*?)?(?=\s*(;|\bALTER\b|\bRESTORE\b|$))", I);
    static readonly Regex FileList = new(@"^\s*RESTORE\s+(FILELISTONLY|HEADERONLY)\s+FROM\s+DISK\s*=\s*(?:" + Lit + @"|@(\w+))\s*;?\s*$", I);
    // SqlClient's GetSchema("Databases"): the master..sysdatabases branch of its IF.
    static readonly Regex Schema = new(@"^\s*IF\s+OBJECT_ID\s*\(\s*'master\.\.sysdatabases'\s*\)\s+IS\s+NULL\s.*?\sELSE\s+EXEC\s+sp_executesql\s+" + Lit + ".*$", I);
    static readonly Regex Bulk = new(@"OPENROWSET\s*\(\s*BULK\s+" + Lit + @"\s*,\s*SINGLE_BLOB\s*\)", I);
    // SqlBulkCopy's first query: @@trancount, the table's columns (FMTONLY: no rows) and their collations.
    static readonly Regex FmtOnly = new(@"^\s*select\s+@@trancount;\s*SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(\S+)\s+SET\s+FMTONLY\s+OFF\s+exec\s+\S+\.\.sp_tablecollations_\d+\s+N'(?:[^']|'')*'\s*$", I);
    static readonly Regex InsertBulk = new(@"^\s*insert\s+bulk\s+(\S+)\s*\(", I);
    static readonly Regex TempTable = new(@"(\bCREATE\s+TABLE\s+#\w+\s*\()((?:[^()]|\([^()]*\))*)\)", I);
    static readonly Regex UpdateJoin = new(@"\bUPDATE\s+" + Name + @"\s+SET\s+(.+?)\s+FROM\s+" + Name + @"\s+INNER\s+JOIN\s+(#?\w+)\s+ON\s+(.+?)\s*(?=;|$)", I);
    static readonly Regex Alter = new(@"\bALTER\s+DATABASE\s+" + Name + @"\s+(SET\s+(SINGLE_USER|MULTI_USER|RESTRICTED_USER)(\s+WITH\s+ROLLBACK\s+IMMEDIATE)?|MODIFY\s+FILE\s*\([^)]*\))", I);

    // SQL Server names → PostgreSQL. Every client of the stand-in is on this machine (it listens on
    // 127.0.0.1 only), so each session is a local one (net library 'LPC').
    static readonly (Regex, string)[] Rewrites =
    [
        (new(@"IF\s+OBJECT_ID\s*\(\s*'tempdb\.\.##(\w+)'\s*\)\s+IS\s+NOT\s+NULL\s+DROP\s+TABLE\s+##\w+", I), "DROP TABLE IF EXISTS pg_temp.\"$1\""),
        (new(@"OBJECT_ID\s*\(\s*'tempdb\.\.##(\w+)'\s*\)", I), "to_regclass('pg_temp.\"$1\"')::oid::int8"),
        (new(@"##(\w+)", I), "pg_temp.\"$1\""),
        (new(@"VARBINARY\s*\(\s*MAX\s*\)", I), "bytea"),
        (Bulk, "(SELECT @bulk_file AS \"BulkColumn\")"),
        (new(@"\bsys\.sysprocesses\b", I), $"(SELECT '{Environment.MachineName.Replace("'", "''")}'::text AS hostname, 'LPC'::text AS net_library, host(client_addr) AS net_address FROM pg_stat_activity WHERE backend_type = 'client backend') AS sysprocesses"),
        (new(@"\bsys\.database_files\b", I), "(SELECT current_database()::text AS name, 0 AS type UNION ALL SELECT current_database() || '_log', 1) AS database_files"),
        (new(@"\bsys\.master_files\b", I), "(SELECT d.datname || s.suffix AS name, d.oid::int AS database_id, current_setting('data_directory') || '/' || d.datname || s.ext AS physical_name FROM pg_database d, (VALUES ('', '.mdf'), ('_log', '_log.ldf')) s(suffix, ext)) AS master_files"),
        (new(@"\b(master\.\.sysdatabases|master\.sys\.databases|sys\.databases)\b", I), "(SELECT datname::text AS name, oid::int AS database_id, oid::int AS dbid, now()::timestamp AS create_date, now()::timestamp AS crdate FROM pg_database WHERE datallowconn AND NOT datistemplate AND datname <> 'postgres') AS databases"),
        (new(@"CONVERT\s*\(\s*INT\s*,\s*([\w.]+)\s*\)", I), "CAST($1 AS int)"),
        (new(@"\bDB_ID\s*\(\s*([^()\s][^()]*?)\s*\)", I), "(SELECT oid::int FROM pg_database WHERE datname = lower($1))"),
    ];

    // Outside the text's quoted literals: #temp tables, [bracketed] names, @@trancount.
    static readonly (Regex, string)[] Names =
    [
        (new(@"(?<![\w#])#(\w+)", I), "pg_temp.\"$1\""),
        (new(@"@@trancount", I), "0"),   // no transaction count is kept
        (new(@"\[dbo\]\.", I), ""),
        (new(@"\[(\w+)\]", I), "$1"),
    ];

    static string Unliteral(string sql) => string.Concat(Regex.Split(sql, @"('(?:[^']|'')*')")
        .Select((part, i) => i % 2 == 1 ? part : Names.Aggregate(part, (t, x) => x.Item1.Replace(t, x.Item2))));

    static string Unquote(string name) => (name.StartsWith('[') ? name[1..^1].Replace("]]", "]") : name).ToLowerInvariant();
    static string Path(string lit) => lit.Replace("''", "'").Replace('\\', '/');

    /// <summary>
    /// Carries out the backup, restore and create-database statements of the text and returns what
    /// is left for PostgreSQL to run (null: nothing). Parameters it needs go into cmd.
    /// </summary>
    public static string Translate(string sql, NpgsqlCommand cmd, NpgsqlConnectionStringBuilder cs)
    {
        if (Schema.Match(sql) is { Success: true } schema) sql = schema.Groups[1].Value.Replace("''", "'");
        var list = FileList.Match(sql);
        if (list.Success) return Files(list.Groups[1].Value, list.Groups[2].Success ? Path(list.Groups[2].Value) : Path(cmd.Parameters[list.Groups[3].Value].Value.ToString()), cmd);
        bool acted = false;
        sql = Create.Replace(sql, m => { acted = true; Admin(cs, $"CREATE DATABASE \"{Unquote(m.Groups[1].Value).Replace("\"", "\"\"")}\" TEMPLATE template0 ENCODING 'UTF8'"); return ""; });
        sql = Backup.Replace(sql, m => { acted = true; Tool("pg_dump", cs, Unquote(m.Groups[1].Value), "-Fc", "-f", Path(m.Groups[2].Value)); return ""; });
        sql = Restore.Replace(sql, m => { acted = true; RestoreDb(cs, Unquote(m.Groups[1].Value), Path(m.Groups[2].Value)); return ""; });
        sql = Alter.Replace(sql, m => { acted = true; return ""; });
        if (acted && sql.Trim().Trim(';').Trim().Length == 0) return null;
        if (FmtOnly.Match(sql) is { Success: true } fmt && Unliteral(fmt.Groups[1].Value) is var table)
            sql = $"SELECT @@trancount; SELECT * FROM {table} LIMIT 0; " +
                  "SELECT a.attnum::int AS colid, a.attname::text AS name, NULL::bytea AS tds_collation_100, " +
                  "CASE WHEN a.atttypid IN ('text'::regtype, 'varchar'::regtype, 'bpchar'::regtype) THEN 'Arabic_CI_AS' END AS collation_name " +
                  $"FROM pg_attribute a WHERE a.attrelid = '{table}'::regclass AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum";
        sql = TempTable.Replace(sql, m => m.Groups[1].Value + Regex.Replace(Regex.Replace(Regex.Replace(m.Groups[2].Value,
            @"\s*\bCOLLATE\s+\w+", " ", I), @"\bn?varchar\s*\(\s*(\d+|max)\s*\)", "text", I), @"\bbit\b", "boolean", I) + ")");
        sql = UpdateJoin.Replace(sql, m => Unquote(m.Groups[1].Value) != Unquote(m.Groups[3].Value) ? m.Value
            : $"UPDATE {m.Groups[1].Value} SET {string.Join(", ", Split(m.Groups[2].Value).Select(a => Assign(a, Columns(cmd.Connection, m.Groups[1].Value))))} " +
              $"FROM {m.Groups[4].Value} WHERE {m.Groups[5].Value}");
        sql = Iif(sql);
        var bulk = Bulk.Match(sql);
        if (bulk.Success) cmd.Parameters.Add(new NpgsqlParameter("bulk_file", File.ReadAllBytes(Path(bulk.Groups[1].Value))));
        foreach (var (re, to) in Rewrites) sql = re.Replace(sql, to);
        return Unliteral(sql);
    }

    // INSERT BULK's table (PostgreSQL's name for it), which the bulk load that follows fills; null for any other text.
    public static string BulkTarget(string sql) =>
        InsertBulk.Match(sql) is { Success: true } m ? Unliteral(m.Groups[1].Value) : null;

    // One "t.col = value" of SET: the column unqualified (PostgreSQL takes none), the value cast to the column's type,
    // as SQL Server converts it on assignment (an empty text to an integer, float or bit column: 0).
    static string Assign(string a, Dictionary<string, string> types)
    {
        var m = Regex.Match(a, @"^\s*(?:[\w\[\]]+\.)?\[?(\w+)\]?\s*=(.*)$", I);
        if (!m.Success || !types.TryGetValue(m.Groups[1].Value.ToLowerInvariant(), out var type)) return a;
        var v = m.Groups[2].Value.Trim();
        if (type is "integer" or "bigint" or "smallint" or "real" or "double precision" or "boolean")
            v = $"CASE WHEN ({v})::text = '' THEN '0' ELSE ({v})::text END";
        return $"{m.Groups[1].Value} = ({v})::{type}";
    }

    static Dictionary<string, string> Columns(NpgsqlConnection pg, string table)
    {
        using var c = new NpgsqlCommand("SELECT attname::text, format_type(atttypid, atttypmod) FROM pg_attribute " +
                                        "WHERE attrelid = to_regclass($1) AND attnum > 0 AND NOT attisdropped", pg);
        c.Parameters.Add(new NpgsqlParameter { Value = Unquote(table) });
        using var rd = c.ExecuteReader();
        var d = new Dictionary<string, string>();
        while (rd.Read()) d[rd.GetString(0)] = rd.GetString(1);
        return d;
    }

    // The parts of a list split at its commas outside parentheses and quotes.
    static List<string> Split(string list)
    {
        var parts = new List<string>();
        int depth = 0, from = 0;
        bool quoted = false;
        for (int i = 0; i < list.Length; i++)
        {
            char ch = list[i];
            if (ch == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (ch == '(') depth++;
            else if (ch == ')') depth--;
            else if (ch == ',' && depth == 0) { parts.Add(list[from..i]); from = i + 1; }
        }
        parts.Add(list[from..]);
        return parts;
    }

    // IIF(condition, then, else) → CASE WHEN condition THEN then ELSE else END.
    static string Iif(string sql)
    {
        for (var m = Regex.Match(sql, @"\biif\s*\(", I); m.Success; m = Regex.Match(sql, @"\biif\s*\(", I))
        {
            int end = m.Index + m.Length, depth = 1;
            for (bool quoted = false; depth > 0; end++)
                if (sql[end] == '\'') quoted = !quoted;
                else if (!quoted) depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
            var args = Split(sql[(m.Index + m.Length)..(end - 1)]);
            if (args.Count != 3) break;
            sql = sql[..m.Index] + $"CASE WHEN {args[0]} THEN {args[1]} ELSE {args[2]} END" + sql[end..];
        }
        return sql;
    }

    // RESTORE FILELISTONLY: the data and log file of the backed-up database; HEADERONLY: its name.
    static string Files(string kind, string file, NpgsqlCommand cmd)
    {
        var listing = Tool("pg_restore", null, null, "-l", file);
        var db = Regex.Match(listing, @"dbname:\s*(\S+)").Groups[1].Value;
        cmd.Parameters.Clear();
        cmd.Parameters.Add(new NpgsqlParameter("db", db));
        return kind.Equals("HEADERONLY", StringComparison.OrdinalIgnoreCase)
            ? "SELECT @db::text AS \"DatabaseName\""
            : "SELECT f.* FROM (VALUES (@db::text, current_setting('data_directory') || '/' || @db || '.mdf', 'D'), " +
              "(@db || '_log', current_setting('data_directory') || '/' || @db || '_log.ldf', 'L')) f(\"LogicalName\", \"PhysicalName\", \"Type\")";
    }

    // The database gets the backup's tables, data and procedures in place of its own.
    static void RestoreDb(NpgsqlConnectionStringBuilder cs, string db, string file)
    {
        if (!File.Exists(file)) throw new IOException($"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
        using (var c = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(cs.ConnectionString) { Database = db }.ConnectionString))
        {
            c.Open();
            new NpgsqlCommand("DROP SCHEMA public CASCADE; CREATE SCHEMA public", c).ExecuteNonQuery();
        }
        Tool("pg_restore", cs, db, "--no-owner", "--exit-on-error", file);
    }

    static void Admin(NpgsqlConnectionStringBuilder cs, string sql)
    {
        using var c = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(cs.ConnectionString) { Database = "postgres" }.ConnectionString);
        c.Open();
        new NpgsqlCommand(sql, c).ExecuteNonQuery();
    }

    // Runs a PostgreSQL client program (the newest installed) on the database; its error text becomes the error.
    static string Tool(string tool, NpgsqlConnectionStringBuilder cs, string db, params string[] args)
    {
        var bin = Directory.Exists("/usr/lib/postgresql")
            ? Directory.GetDirectories("/usr/lib/postgresql").Select(d => System.IO.Path.Combine(d, "bin", tool)).Where(File.Exists)
                       .OrderBy(p => int.TryParse(p.Split('/')[4], out var v) ? v : 0).LastOrDefault()
            : null;
        var psi = new ProcessStartInfo(bin ?? tool) { RedirectStandardOutput = true, RedirectStandardError = true };
        if (cs != null) psi.ArgumentList.Add($"--dbname=host={cs.Host} port={cs.Port} user={cs.Username} dbname={db}");
        foreach (var a in args) psi.ArgumentList.Add(a);
        using var p = Process.Start(psi);
        var err = p.StandardError.ReadToEndAsync();
        var output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new IOException($"{tool}: {err.Result.Trim()}");
        return output;
    }
}
