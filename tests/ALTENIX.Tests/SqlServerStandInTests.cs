// Rules of the SQL Server stand-in (stubs/TdsBridge) that the program's data access rests on:
// stored procedures are PostgreSQL functions, typed parameters and NULLs cross intact, Arabic text survives,
// server errors become SqlException, and text commands with parameters work. Needs scripts/db-up.sh first.
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// Checks that SQL Server client calls behave correctly through the TDS bridge, using the
    /// program's own connection settings. The static constructor probes the server's port and then
    /// creates three test functions. Each test opens and disposes its own connection through Open,
    /// so tests share only those functions. Echo calls tdstest_echo, which returns its arguments as
    /// one row, so a test can compare what it sent with what came back.
    /// </summary>
    public class SqlServerStandInTests
    {
        // The program's own setting: "host" or "host,port".
        static readonly string[] Server = (ALTENIX.Properties.Settings.Default.server + ",1433").Split(',');
        /// <summary>
        /// Appending ",1433" means Split always yields at least two parts. For example, "db"
        /// becomes ["db","1433"] and "db,5433" becomes ["db","5433","1433"], so index 1 holds the
        /// explicit port when one is given and 1433 otherwise.
        /// </summary>
        static readonly string Host = Server[0];
        /// <summary>
        /// If the port part is not a number, int.Parse throws inside the type initializer, and
        /// every test in the class fails.
        /// </summary>
        static readonly int Port = int.Parse(Server[1]);
        /// <summary>
        /// Only the connection string is kept from the program's DataAccessLayer, so the tests
        /// connect exactly as the program does.
        /// </summary>
        static readonly string ConnectionString = new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString;

        /// <summary>
        /// The caller owns the returned open connection and must dispose it.
        /// </summary>
        static SqlConnection Open()
        {
            var c = new SqlConnection(ConnectionString);
            c.Open();
            return c;
        }

        // Test-only functions, made through the stand-in as a plain SQL batch.
        static SqlServerStandInTests()
        {
            // A refused connection throws here, inside the static constructor, so each test
            // reports a TypeInitializationException instead of waiting.
            new System.Net.Sockets.TcpClient(Host, Port).Dispose();   // fail now, not hang (Connect Timeout=0 waits forever)
            // CREATE OR REPLACE lets the batch run again on every test run. Every argument has
            // DEFAULT NULL, so a call may leave out any of them.
            using (var c = Open())
                new SqlCommand(@"
CREATE OR REPLACE FUNCTION tdstest_echo(name text DEFAULT NULL, qty int DEFAULT NULL, active bool DEFAULT NULL,
    day date DEFAULT NULL, stamp timestamp DEFAULT NULL, price numeric DEFAULT NULL, photo bytea DEFAULT NULL)
  RETURNS TABLE(""Name"" text, ""Qty"" int, ""Active"" bool, ""Day"" date, ""Stamp"" timestamp, ""Price"" numeric, ""Photo"" bytea)
  LANGUAGE sql AS $$ SELECT name, qty, active, day, stamp, price, photo $$;
CREATE OR REPLACE FUNCTION tdstest_json(params jsonb DEFAULT NULL) RETURNS TABLE(""Name"" text, ""Flag"" bool)
  LANGUAGE sql AS $$ SELECT params->>'Name', (params->>'Flag')::bool $$;
CREATE OR REPLACE FUNCTION tdstest_fail(msg text DEFAULT NULL) RETURNS void
  LANGUAGE plpgsql AS $$ BEGIN RAISE EXCEPTION '%', msg; END $$;", c).ExecuteNonQuery();
        }

        /// <summary>
        /// Each call gets a new command, and an SqlParameter can belong to only one parameter
        /// collection, so every call must pass newly made parameters.
        /// </summary>
        static DataTable Echo(params SqlParameter[] ps)
        {
            using (var c = Open())
            {
                // This name carries a dbo. prefix, while tdstest_json and tdstest_fail are called
                // without one, so both spellings get used.
                var cmd = new SqlCommand("dbo.tdstest_echo", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddRange(ps);
                var dt = new DataTable();
                // The connection is already open, so Fill leaves it open. The DataTable columns
                // take their names from the function's RETURNS TABLE.
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Value is set after construction, so the parameter keeps the SqlDbType given here and the
        /// type is not inferred from the value.
        /// </summary>
        static SqlParameter P(string name, SqlDbType type, object value) => new SqlParameter(name, type) { Value = value };

        [Fact]
        public void Typed_parameters_round_trip_through_a_procedure()
        {
            // A DateTime value is stored in steps of 0, 3 or 7 ms, so 997 ms is held exactly and
            // stamp can be compared for equality.
            var stamp = new DateTime(2024, 12, 31, 23, 59, 58, 997);
            // @NotAnArgument matches no function argument. The seven expected values show it is
            // dropped and the call does not fail.
            var row = Echo(P("@Name", SqlDbType.NVarChar, "Abc"), P("@Qty", SqlDbType.Int, 258), P("@Active", SqlDbType.Bit, true),
                P("@Day", SqlDbType.Date, new DateTime(2024, 3, 1)), P("@Stamp", SqlDbType.DateTime, stamp),
                P("@Price", SqlDbType.Money, 1234.5m), P("@Photo", SqlDbType.Image, new byte[] { 1, 2, 255 }),
                P("@NotAnArgument", SqlDbType.Int, 1)).Rows[0];
            // xUnit compares the object arrays element by element, so the byte[] is matched by its
            // contents. The order follows the RETURNS TABLE columns.
            Assert.Equal(new object[] { "Abc", 258, true, new DateTime(2024, 3, 1), stamp, 1234.5m, new byte[] { 1, 2, 255 } }, row.ItemArray);
        }

        [Fact]
        public void Nulls_round_trip_as_DBNull()
        {
            // Every parameter is sent as a typed NULL. Leaving them out would also give NULL
            // through the defaults, so this checks that explicit NULLs pass through.
            var row = Echo(P("@Name", SqlDbType.NVarChar, DBNull.Value), P("@Qty", SqlDbType.Int, DBNull.Value),
                P("@Active", SqlDbType.Bit, DBNull.Value), P("@Day", SqlDbType.Date, DBNull.Value),
                P("@Stamp", SqlDbType.DateTime, DBNull.Value), P("@Price", SqlDbType.Money, DBNull.Value),
                P("@Photo", SqlDbType.Image, DBNull.Value)).Rows[0];
            Assert.All(row.ItemArray, v => Assert.Equal(DBNull.Value, v));
        }

        [Fact]
        public void A_procedure_taking_params_jsonb_gets_every_parameter_as_one_object()
        {
            using (var c = Open())
            {
                // tdstest_json has one jsonb argument, params. The expected row shows that @Name
                // and @Flag arrive as the keys Name and Flag of one object, with the Bit read back
                // through ::bool.
                var cmd = new SqlCommand("tdstest_json", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add(P("@Name", SqlDbType.NVarChar, "مدير"));
                cmd.Parameters.Add(P("@Flag", SqlDbType.Bit, true));
                var dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                Assert.Equal(new object[] { "مدير", true }, dt.Rows[0].ItemArray);
            }
        }

        [Fact]
        public void Arabic_text_round_trips()
        {
            const string arabic = "الصنف: قهوة عربية";
            // Here the parameter is spelled lowercase @name, yet it still reaches the function's
            // name argument; the value is read back by the column name "Name".
            Assert.Equal(arabic, Echo(P("@name", SqlDbType.NVarChar, arabic)).Rows[0]["Name"]);
        }

        [Fact]
        public void A_PostgreSQL_error_surfaces_as_SqlException()
        {
            using (var c = Open())
            {
                var cmd = new SqlCommand("tdstest_fail", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.Add(P("@msg", SqlDbType.NVarChar, "الصنف غير موجود"));
                // tdstest_fail raises an exception whose text is exactly the msg argument.
                var e = Assert.Throws<SqlException>(() => cmd.ExecuteNonQuery());
                // 50000 is the number SQL Server gives to errors raised by users, so client code
                // that checks Number sees the same value.
                Assert.Equal(50000, e.Number);
                Assert.Equal("الصنف غير موجود", e.Errors[0].Message);
                Assert.Equal(1, new SqlCommand("SELECT 1", c).ExecuteScalar());   // the connection stays usable
            }
        }

        [Fact]
        public void Text_command_with_parameters_runs_as_sp_executesql()
        {
            using (var c = Open())
            {
                // A text command with parameters is sent by SqlClient through sp_executesql. With
                // @a set to 41, column n is 42.
                var cmd = new SqlCommand("SELECT @a + 1 AS n, @s AS s", c);
                cmd.Parameters.Add(P("@a", SqlDbType.Int, 41));
                cmd.Parameters.Add(P("@s", SqlDbType.NVarChar, "نص"));
                var dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                Assert.Equal(new object[] { 42, "نص" }, dt.Rows[0].ItemArray);
            }
        }
    }
}
