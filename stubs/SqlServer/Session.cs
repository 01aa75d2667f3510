// Stand-in for Microsoft SQL Server: one client session of stubs/SqlServer. It holds the PostgreSQL
// connection(s) of the session, runs each T-SQL statement there (translated by Tr), keeps the
// batch's variables, cursors and the transaction count, and hands results to the TDS writer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    /// <summary>The PostgreSQL server behind the listener; a database there per SQL Server database.</summary>
    sealed class Server
    {
        public readonly string Pg;
        readonly string prelude;
        readonly int preludeVersion;
        readonly ConcurrentDictionary<string, NpgsqlDataSource> sources = new ConcurrentDictionary<string, NpgsqlDataSource>();
        readonly ConcurrentDictionary<string, bool> ready = new ConcurrentDictionary<string, bool>();
        public readonly ConcurrentDictionary<(string, uint, int), string> ColumnNames = new ConcurrentDictionary<(string, uint, int), string>();

        public Server(string pg)
        {
            Pg = pg;
            using var s = typeof(Server).Assembly.GetManifestResourceStream("Prelude.sql");
            prelude = new StreamReader(s).ReadToEnd();
            preludeVersion = int.Parse(Regex.Match(prelude, @"prelude_version\(\)[^\n]*'SELECT (\d+)'").Groups[1].Value);
        }

        /// <summary>SQL Server's master is PostgreSQL's postgres database; other names are lower-cased.</summary>
        public static string PgName(string db) => db.Equals("master", StringComparison.OrdinalIgnoreCase) || db == "" ? "postgres" : db.ToLowerInvariant();

        public NpgsqlConnection Open(string db, string app)
        {
            string name = PgName(db);
            var ds = sources.GetOrAdd(name, n => NpgsqlDataSource.Create(new NpgsqlConnectionStringBuilder(Pg)
            {
                Database = n, Pooling = false, SearchPath = "public,sys", IncludeErrorDetail = true, CommandTimeout = 0, Enlist = false
            }.ConnectionString));
            NpgsqlConnection c;
            try { c = ds.OpenConnection(); }
            catch (PostgresException e) when (e.SqlState == "55000")   // ALLOW_CONNECTIONS false: SET SINGLE_USER
            {
                throw new SessionError(924, "Database '" + db + "' is already open and can only have one user at a time.");
            }
            if (!ready.ContainsKey(name))
            {
                int v = 0;
                try { using var q = new NpgsqlCommand("SELECT sys.prelude_version()", c); v = Convert.ToInt32(q.ExecuteScalar()); }
                catch (PostgresException) { }
                if (v < preludeVersion)   // an older build beside this one leaves a newer prelude alone
                {
                    using var l = new NpgsqlCommand("SELECT pg_advisory_lock(7337)", c); l.ExecuteNonQuery();
                    try { using var p = new NpgsqlCommand(prelude, c); p.ExecuteNonQuery(); }
                    finally { using var u = new NpgsqlCommand("SELECT pg_advisory_unlock(7337)", c); u.ExecuteNonQuery(); }
                    c.ReloadTypes();   // citext may be new
                }
                ready[name] = true;
            }
            if (app != null)
            {
                using var a = new NpgsqlCommand("SELECT set_config('application_name', $1, false)", c);
                a.Parameters.Add(new NpgsqlParameter { Value = app.Length > 63 ? app.Substring(0, 63) : app });
                a.ExecuteNonQuery();
            }
            return c;
        }

        /// <summary>A database restored anew: its tables have new oids.</summary>
        public void Forget(string db)
        {
            foreach (var k in ColumnNames.Keys) if (k.Item1 == db) ColumnNames.TryRemove(k, out _);
        }

        /// <summary>Prelude in template1 and master; msdb keeps the history of BACKUP DATABASE.</summary>
        public void Init()
        {
            using (Open("template1", null)) { }
            using (var m = Open("master", null))
            using (var q = new NpgsqlCommand("SELECT count(*) FROM pg_database WHERE datname = 'msdb'", m))
                if (Convert.ToInt32(q.ExecuteScalar()) == 0)
                    using (var c = new NpgsqlCommand("CREATE DATABASE msdb", m)) c.ExecuteNonQuery();
            using var db = Open("msdb", null);
            using var t = new NpgsqlCommand(@"CREATE SEQUENCE IF NOT EXISTS backup_seq;
                CREATE TABLE IF NOT EXISTS backupset (backup_set_id integer PRIMARY KEY, media_set_id integer, database_name citext,
                  backup_start_date timestamp(3), backup_finish_date timestamp(3), backup_size numeric(20,0), type citext);
                CREATE TABLE IF NOT EXISTS backupmediafamily (media_set_id integer PRIMARY KEY, family_sequence_number integer,
                  physical_device_name citext, device_type integer)", db);
            t.ExecuteNonQuery();
        }
    }

    sealed class VarV { public string Type; public object Value; }
    sealed class Scope { public readonly Dictionary<string, VarV> Vars = new Dictionary<string, VarV>(StringComparer.OrdinalIgnoreCase); }
    sealed class Cursor { public List<Tok> Query; public List<object[]> Rows; public int Pos; }
    sealed class Fail : Exception { public int Number; public byte Severity; public Fail(int n, string m, byte s = 16) : base(m) { Number = n; Severity = s; } }
    sealed class Abort : Exception { }
    sealed class ReturnSignal : Exception { }
    sealed class LoopSignal : Exception { public bool Break; }

    sealed partial class Session : IDisposable
    {
        readonly Server srv;
        readonly string loginDb, app;
        public string Db;
        public int Spid;
        public ISink Sink;
        public bool Closed;
        public volatile bool Attention;
        NpgsqlConnection main;
        readonly Dictionary<string, NpgsqlConnection> side = new Dictionary<string, NpgsqlConnection>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> sideInTx = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Cursor> cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
        int tranCount, fetchStatus = -1, lastError;
        long tranId, rowcount;
        byte isolation;
        bool nocount;
        string errorMessage;
        volatile NpgsqlCommand running;

        public Session(Server s, string db, string user, string host, string appName)
        {
            srv = s;
            loginDb = Db = db == "" ? "master" : db;
            app = "tds|" + host + "|" + user + "|" + appName;
            try { main = srv.Open(Db, app); }
            catch (PostgresException e) when (e.SqlState == "3D000")
            {
                throw new SessionError(4060, "Cannot open database \"" + Db + "\" requested by the login. The login failed.");
            }
            Spid = main.ProcessID;
        }

        public void Dispose()
        {
            foreach (var c in side.Values) try { c.Dispose(); } catch { }
            try { main?.Dispose(); } catch { }
        }

        public void Begin(ISink sink) { Sink = sink; }

        /// <summary>The client's Attention: cancel the running PostgreSQL statement (again, until it stops).</summary>
        public void Cancel()
        {
            Attention = true;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                for (int i = 0; i < 50 && Attention; i++)
                {
                    try { running?.Cancel(); } catch (Exception) { }
                    Thread.Sleep(100);
                }
            });
        }

        public void AttentionDone() { Attention = false; }

        /// <summary>A pooled connection handed out again: temp tables, cursors and options go.</summary>
        public void Reset()
        {
            try
            {
                if (tranCount > 0) RollbackTran(null);
                cursors.Clear(); nocount = false; isolation = 0;
                if (!string.Equals(Db, loginDb, StringComparison.OrdinalIgnoreCase)) Use(loginDb);
                Plain(main, "DISCARD TEMP");
                Plain(main, "RESET ALL");
                using var a = new NpgsqlCommand("SELECT set_config('application_name', $1, false)", main);
                a.Parameters.Add(new NpgsqlParameter { Value = app.Length > 63 ? app.Substring(0, 63) : app });
                a.ExecuteNonQuery();
            }
            catch (Exception e) when (e is NpgsqlException || e is Fail) { Broken(e); }
            Sink.EnvChange(18, new byte[0], new byte[0]);
        }

        void Broken(Exception e)
        {
            Closed = true;
            Sink.Error(596, "Cannot continue the execution because the session is in the kill state. " + e.Message, 20);
        }

        static void Plain(NpgsqlConnection c, string sql)
        {
            using var q = new NpgsqlCommand(sql, c);
            q.ExecuteNonQuery();
        }

        // ---------------- transactions ----------------

        static string Iso(byte b) => b switch { 3 => "REPEATABLE READ", 4 => "SERIALIZABLE", 5 => "REPEATABLE READ", _ => "READ COMMITTED" };
        byte[] Descriptor() => BitConverter.GetBytes(tranId);

        public void BeginTran(byte iso)
        {
            if (tranCount == 0)
            {
                // Levels other than 3, 4 and 5 begin as READ COMMITTED, so READ UNCOMMITTED (1 in
                // TDS's numbering) never reads uncommitted rows here as SQL Server's does.
                // REPEATABLE READ (3) and SNAPSHOT (5) both become PostgreSQL's REPEATABLE READ,
                // which reads from one snapshot rather than holding shared locks as SQL Server's
                // REPEATABLE READ does.
                Plain(main, "BEGIN ISOLATION LEVEL " + Iso(iso != 0 ? iso : isolation));
                tranId++;
                Sink.EnvChange(8, Descriptor(), new byte[0]);
            }
            tranCount++;
        }

        public void CommitTran()
        {
            if (tranCount == 0) throw new Fail(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount > 0) return;
            try
            {
                // A transaction that reached another database is committed as separate PostgreSQL
                // transactions, the side ones first and then main. If main's COMMIT fails after a
                // side commit, the side changes stay. SQL Server commits such a transaction on one
                // instance as a single unit.
                foreach (var d in sideInTx) Plain(side[d], "COMMIT");
                Plain(main, "COMMIT");
            }
            catch (PostgresException e)
            {
                tranCount = 1;
                RollbackTran(null);
                throw Map(e, main, "COMMIT");
            }
            finally { sideInTx.Clear(); savepoints.Clear(); }
            Sink.EnvChange(9, new byte[0], Descriptor());
        }

        public void RollbackTran(string name)
        {
            if (!string.IsNullOrEmpty(name) && savepoints.Contains(name))
            {
                Plain(main, "ROLLBACK TO SAVEPOINT " + Tr.Id(name));
                return;
            }
            if (tranCount == 0) throw new Fail(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = 0;
            foreach (var d in sideInTx) try { Plain(side[d], "ROLLBACK"); } catch (NpgsqlException) { }
            sideInTx.Clear(); savepoints.Clear();
            Plain(main, "ROLLBACK");
            Sink.EnvChange(10, new byte[0], Descriptor());
        }

        // ---------------- batches ----------------

        /// <summary>Runs a SQL batch (or sp_executesql's statement with its parameters).</summary>
        public void RunBatch(string sql, Dictionary<string, object> parameters)
        {
            var sc = new Scope();
            if (parameters != null)
                foreach (var kv in parameters)
                    sc.Vars[kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key] = new VarV { Type = TypeOfValue(kv.Value), Value = kv.Value };
            try
            {
                // Any Fail, including one mapped from a constraint violation, ends the rest of the
                // batch here. In SQL Server many errors, such as a duplicate key or a NOT NULL
                // violation, end only the failing statement, and the batch goes on with the next
                // one.
                foreach (var n in new Parser(Lexer.Lex(sql)).Batch()) Exec(n, sc, true);
            }
            catch (Abort) { }
            catch (ReturnSignal) { }
            catch (LoopSignal) { }
            catch (Fail e) { lastError = e.Number; Sink.Error(e.Number, e.Message, e.Severity); Sink.Done(TdsWriter.DoneError, 0, 0); }
            catch (SessionError e) { lastError = e.Number; Sink.Error(e.Number, e.Message); Sink.Done(TdsWriter.DoneError, 0, 0); }
            catch (NpgsqlException e) when (e is not PostgresException) { Broken(e); }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                // a statement the translator could not read (often an incomplete one)
                if (main.FullState.HasFlag(System.Data.ConnectionState.Broken) || main.State == System.Data.ConnectionState.Closed) { Broken(e); return; }
                lastError = 102;
                Sink.Error(102, "Incorrect syntax: the SQL Server stand-in could not read this batch (" + e.GetType().Name + ": " + e.Message + ").");
                Sink.Done(TdsWriter.DoneError, 0, 0);
            }
        }

        void Exec(Node n, Scope sc, bool top = false)
        {
            if (Attention) throw new Abort();
            switch (n)
            {
                case Block b: foreach (var x in b.Body) Exec(x, sc); break;
                case IfNode f:
                    if (Truth(f.Cond, sc)) Exec(f.Then, sc);
                    else if (f.Else != null) Exec(f.Else, sc);
                    break;
                case WhileNode w:
                    while (Truth(w.Cond, sc))
                    {
                        try { Exec(w.Body, sc); }
                        catch (LoopSignal l) { if (l.Break) break; }
                    }
                    break;
                case TryNode t:
                    try { Exec(t.Try, sc); }
                    catch (Fail e) { errorMessage = e.Message; lastError = e.Number; Exec(t.Catch, sc); }
                    break;
                case Simple s: Statement(s.T, sc, top); break;
            }
        }

        // ---------------- variables and parameters ----------------

        static string TypeOfValue(object v) => v switch
        {
            null => "nvarchar", string _ => "nvarchar", int _ => "int", short _ => "smallint", byte _ => "tinyint", long _ => "bigint",
            bool _ => "bit", decimal _ => "numeric", double _ => "float", float _ => "real", DateTime _ => "datetime",
            byte[] _ => "varbinary", Guid _ => "uniqueidentifier", _ => "nvarchar"
        };

        static NpgsqlParameter Param(object v, string type)
        {
            var p = new NpgsqlParameter { Value = v ?? DBNull.Value };
            switch (v)
            {
                case string s: p.NpgsqlDbType = s == "" ? NpgsqlDbType.Text : NpgsqlDbType.Unknown; break;   // '' as text: see Empty
                case int _: p.NpgsqlDbType = NpgsqlDbType.Integer; break;
                case short _: p.NpgsqlDbType = NpgsqlDbType.Smallint; break;
                case byte b: p.NpgsqlDbType = NpgsqlDbType.Smallint; p.Value = (short)b; break;
                case long _: p.NpgsqlDbType = NpgsqlDbType.Bigint; break;
                case bool _: p.NpgsqlDbType = NpgsqlDbType.Boolean; break;
                case decimal _: p.NpgsqlDbType = NpgsqlDbType.Numeric; break;
                case double _: p.NpgsqlDbType = NpgsqlDbType.Double; break;
                case float _: p.NpgsqlDbType = NpgsqlDbType.Real; break;
                case DateTime _: p.NpgsqlDbType = NpgsqlDbType.Timestamp; break;
                case byte[] _: p.NpgsqlDbType = NpgsqlDbType.Bytea; break;
                case Guid _: p.NpgsqlDbType = NpgsqlDbType.Uuid; break;
                case TimeSpan _: p.NpgsqlDbType = NpgsqlDbType.Interval; break;
                case null:
                    p.NpgsqlDbType = type switch
                    {
                        "int" or "smallint" or "tinyint" or "bit" => NpgsqlDbType.Integer, "bigint" => NpgsqlDbType.Bigint,
                        "numeric" or "decimal" or "money" => NpgsqlDbType.Numeric, "float" => NpgsqlDbType.Double,
                        "datetime" or "smalldatetime" or "datetime2" or "date" => NpgsqlDbType.Timestamp,
                        "varbinary" or "image" or "binary" => NpgsqlDbType.Bytea, _ => NpgsqlDbType.Unknown
                    };
                    break;
                default: p.NpgsqlDbType = NpgsqlDbType.Unknown; p.Value = v.ToString(); break;
            }
            return p;
        }

        /// <summary>A translator for one statement: variables become $n parameters of `ps`.</summary>
        Tr NewTr(Scope sc, List<NpgsqlParameter> ps)
        {
            var map = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var tr = new Tr { Db = Db };
            string Add(string key, object value, string type)
            {
                if (!map.TryGetValue(key, out int i)) { ps.Add(Param(value, type)); i = ps.Count; map[key] = i; }
                return "$" + i;
            }
            tr.Var = v =>
            {
                if (!sc.Vars.TryGetValue(v, out var x)) throw new Fail(137, "Must declare the scalar variable \"" + v + "\".");
                return Add(v, x.Value, x.Type);
            };
            // @@SPID is the PostgreSQL backend's process id, not a SQL Server session id.
            // @@VERSION gives PostgreSQL's version string. @@SERVERNAME, @@LANGUAGE and
            // @@DATEFIRST are constants here. In SQL Server, @@SERVERNAME names the instance, and
            // @@LANGUAGE and @@DATEFIRST follow SET LANGUAGE and SET DATEFIRST.
            tr.SysVar = v => v switch
            {
                "@@SPID" => "pg_backend_pid()",
                "@@ROWCOUNT" => Add(v, (int)rowcount, "int"),
                "@@TRANCOUNT" => Add(v, tranCount, "int"),
                "@@FETCH_STATUS" => Add(v, fetchStatus, "int"),
                "@@ERROR" => Add(v, lastError, "int"),
                "@@IDENTITY" => "sys.scope_identity()",
                "@@VERSION" => "version()",
                "@@SERVERNAME" => "'localhost'",
                "@@LANGUAGE" => "'us_english'",
                "@@DATEFIRST" => "7",
                "@@MAX_PRECISION" => "38",
                _ => null
            };
            return tr;
        }

        void Assign(VarV v, object val)
        {
            if (val is DBNull) val = null;
            try
            {
                // Convert.ToInt32 rounds to the nearest even integer, so 3.7 stored in an int
                // variable gives 4 here, where SQL Server truncates it to 3. A string such as
                // '3.7' goes through decimal.Parse and also gives 4, where SQL Server fails with
                // error 245.
                if (val == null) v.Value = null;
                else if (Tr.IsStringType(v.Type)) v.Value = val is DateTime d ? d.ToString("MMM d yyyy h:mmtt", CultureInfo.InvariantCulture) : val is bool b ? (b ? "1" : "0") : Convert.ToString(val, CultureInfo.InvariantCulture);
                else if (v.Type is "int" or "smallint" or "tinyint" or "bit") v.Value = val is bool b ? (b ? 1 : 0) : Convert.ToInt32(val is string s ? decimal.Parse(s, CultureInfo.InvariantCulture) : val, CultureInfo.InvariantCulture);
                else if (v.Type == "bigint") v.Value = Convert.ToInt64(val, CultureInfo.InvariantCulture);
                else if (v.Type is "numeric" or "decimal" or "money" or "smallmoney") v.Value = Convert.ToDecimal(val, CultureInfo.InvariantCulture);
                else if (v.Type is "float" or "real") v.Value = Convert.ToDouble(val, CultureInfo.InvariantCulture);
                else if (v.Type is "datetime" or "smalldatetime" or "datetime2" or "date") v.Value = val is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDateTime(val, CultureInfo.InvariantCulture);
                else v.Value = val;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new Fail(245, "Conversion failed when converting the value '" + val + "' to data type " + v.Type + ".");
            }
        }

        object Eval(List<Tok> expr, Scope sc)
        {
            var ps = new List<NpgsqlParameter>();
            var tr = NewTr(sc, ps);
            var rows = Capture("SELECT " + tr.Sql(expr), ps, tr);
            return rows.Count > 0 ? rows[0][0] : null;
        }

        bool Truth(List<Tok> cond, Scope sc)
        {
            var ps = new List<NpgsqlParameter>();
            var tr = NewTr(sc, ps);
            var rows = Capture("SELECT CASE WHEN " + tr.Sql(cond) + " THEN 1 ELSE 0 END", ps, tr);
            return rows.Count > 0 && Convert.ToInt32(rows[0][0]) == 1;
        }

        List<object[]> Capture(string sql, List<NpgsqlParameter> ps, Tr tr)
        {
            var rows = new List<object[]>();
            Run(sql, ps, tr, 0, rows);
            return rows;
        }

        // ---------------- running SQL on PostgreSQL ----------------

        NpgsqlConnection Conn(Tr tr)
        {
            if (tr.OtherDbs.Count == 0) return main;
            // A statement may name at most one database besides the session's own. SQL Server lets
            // a single statement reach any number of databases on the instance.
            if (tr.OtherDbs.Count > 1) throw new Fail(8180, "A statement that reaches more than one other database is not available in the SQL Server stand-in.");
            string db = tr.OtherDbs.First();
            if (!side.TryGetValue(db, out var c))
            {
                try { c = srv.Open(db, app); }
                catch (PostgresException e) when (e.SqlState == "3D000")
                {
                    throw new Fail(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
                }
                side[db] = c;
            }
            if (tranCount > 0 && sideInTx.Add(db)) Plain(c, "BEGIN ISOLATION LEVEL " + Iso(isolation));
            return c;
        }

        /// <summary>Runs one translated statement. Rows go to `capture` if given, else to the client.</summary>
        long Run(string sql, List<NpgsqlParameter> ps, Tr tr, ushort curCmd, List<object[]> capture = null, bool retried = false)
        {
            var conn = Conn(tr);
            bool sp = tranCount > 0 || (conn != main && sideInTx.Count > 0);
            if (sp) Plain(conn, "SAVEPOINT tsql_statement");
            try
            {
                using var cmd = new NpgsqlCommand(sql, conn) { CommandTimeout = 0 };
                foreach (var p in ps) cmd.Parameters.Add(p.Clone());
                if (Attention) throw new Abort();
                // This locks each hinted table as a whole. SHARE ROW EXCLUSIVE blocks every other
                // writer to the table until the transaction ends, where SQL Server locks only the
                // rows or key ranges read. Outside an open transaction the hint takes no lock at
                // all.
                if (sp && tr.Locks.Count > 0)   // UPDLOCK/HOLDLOCK: held to the end of the transaction, as SQL Server's range locks are
                {
                    using var lk = new NpgsqlCommand("LOCK TABLE " + string.Join(", ", tr.Locks) + " IN SHARE ROW EXCLUSIVE MODE", conn) { CommandTimeout = 0 };
                    running = lk;
                    lk.ExecuteNonQuery();
                }
                running = cmd;
                long n;
                List<object[]> rows = null;
                IReadOnlyList<Npgsql.Schema.NpgsqlDbColumn> schema = null;
                Type[] types = null;
                using (var rd = cmd.ExecuteReader())
                {
                    if (rd.FieldCount > 0)
                    {
                        schema = rd.GetColumnSchema();
                        types = Enumerable.Range(0, rd.FieldCount).Select(i => rd.GetFieldType(i)).ToArray();
                        rows = new List<object[]>();
                        while (rd.Read())
                        {
                            var r = new object[rd.FieldCount];
                            for (int i = 0; i < r.Length; i++)
                            {
                                try { r[i] = rd.IsDBNull(i) ? null : rd.GetValue(i); }
                                catch (InvalidCastException) { r[i] = null; }
                            }
                            rows.Add(r);
                        }
                        n = rows.Count;
                    }
                    else n = rd.RecordsAffected;
                }
                running = null;
                if (sp) Plain(conn, "RELEASE SAVEPOINT tsql_statement");
                rowcount = Math.Max(n, 0);
                if (capture != null) { if (rows != null) capture.AddRange(rows); return n; }
                if (rows != null)
                {
                    Sink.Rows(Columns(conn, schema, types, rows, tr), rows);
                    Sink.Done(nocount ? (ushort)0 : TdsWriter.DoneCount, 0xC1, n);
                }
                else Sink.Done(n >= 0 && !nocount ? TdsWriter.DoneCount : (ushort)0, curCmd, Math.Max(n, 0));
                return n;
            }
            catch (OperationCanceledException)
            {
                running = null;
                if (sp) try { Plain(conn, "ROLLBACK TO SAVEPOINT tsql_statement"); Plain(conn, "RELEASE SAVEPOINT tsql_statement"); } catch (NpgsqlException) { }
                if (Attention) throw new Abort();
                throw new Fail(3617, "The query was canceled.");
            }
            catch (PostgresException e)
            {
                running = null;
                if (sp) try { Plain(conn, "ROLLBACK TO SAVEPOINT tsql_statement"); Plain(conn, "RELEASE SAVEPOINT tsql_statement"); } catch (NpgsqlException) { }
                if (e.SqlState == "57014" && Attention) throw new Abort();
                if (e.SqlState == "42P18" && !retried && ps.Any(p => p.NpgsqlDbType == NpgsqlDbType.Unknown))
                {
                    foreach (var p in ps) if (p.NpgsqlDbType == NpgsqlDbType.Unknown) p.NpgsqlDbType = NpgsqlDbType.Text;
                    return Run(sql, ps, tr, curCmd, capture, true);
                }
                string typed = e.SqlState == "42804" && e.Position > 0 ? TypeCase(sql, e.Position - 1, e.MessageText) : null;
                if (typed != null) return Run(typed, ps, tr, curCmd, capture, retried);
                if (Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_TRACE") != null) Console.Error.WriteLine("PG: " + e.Message + "\n  " + sql);
                throw Map(e, conn, sql, tr);
            }
            finally { running = null; }
        }

        static readonly string[] NumericTypes = { "integer", "bigint", "smallint", "numeric", "real", "double precision" };
        static readonly string[] TextTypes = { "text", "citext", "character varying", "character" };

        /// <summary>
        /// "CASE types X and Y cannot be matched": SQL Server types a CASE of number and text (or bit) branches as
        /// the number and converts the text branch taken. PostgreSQL names the ELSE's type first and points at the
        /// branch that differs: a text or bit branch there is cast to the number; a number branch there is cast to
        /// text and the whole CASE to that number. A UNION column of a number and a bit (or text) is typed alike,
        /// PostgreSQL pointing at the later branch's column. Null where the statement is not of that shape.
        /// </summary>
        static string TypeCase(string sql, int at, string message)
        {
            var m = Regex.Match(message, "^(CASE|UNION|INTERSECT|EXCEPT) types (.+) and (.+) cannot be matched");
            if (!m.Success || at >= sql.Length) return null;
            string first = m.Groups[2].Value, here = m.Groups[3].Value;
            int end = ExprEnd(sql, at);
            if (end <= at) return null;
            string expr = sql.Substring(at, end - at);
            if (NumericTypes.Contains(first) && (TextTypes.Contains(here) || here == "boolean"))
                return sql.Substring(0, at) + "CAST(" + expr + " AS " + first + ")" + sql.Substring(end);
            if (m.Groups[1].Value != "CASE" || !TextTypes.Contains(first) || !NumericTypes.Contains(here)) return null;
            int depth = 0, nest = 0, start = -1;
            for (int i = at - 1; i >= 0 && start < 0; i--)   // the CASE the branch belongs to
            {
                if (sql[i] == ')') depth++;
                else if (sql[i] == '(') { if (depth-- == 0) return null; }
                else if (depth == 0 && Word(sql, i, "END")) nest++;
                else if (depth == 0 && Word(sql, i, "CASE")) { if (nest-- == 0) start = i; }
            }
            depth = 0; nest = 0;
            int stop = -1;
            for (int i = end; i < sql.Length && stop < 0; i++)
            {
                if (sql[i] == '\'') { i = ExprEnd(sql, i) - 1; continue; }
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')') { if (depth-- == 0) return null; }
                else if (depth == 0 && Word(sql, i, "CASE")) nest++;
                else if (depth == 0 && Word(sql, i, "END")) { if (nest-- == 0) stop = i + 3; }
            }
            if (start < 0 || stop < 0) return null;
            return sql.Substring(0, start) + "CAST(" + sql.Substring(start, at - start) + "CAST(" + expr + " AS text)"
                + sql.Substring(end, stop - end) + " AS " + here + ")" + sql.Substring(stop);
        }

        static bool Word(string s, int i, string w)
        {
            return string.Compare(s, i, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_'))
                && (i + w.Length >= s.Length || !(char.IsLetterOrDigit(s[i + w.Length]) || s[i + w.Length] == '_'));
        }

        /// <summary>The end of the operand at `i`: a literal, a parenthesised expression, a (qualified) name or a call.</summary>
        static int ExprEnd(string s, int i)
        {
            if (s[i] == '\'')
            {
                for (i++; i < s.Length; i++) if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i++; else return i + 1; }
                return s.Length;
            }
            if (s[i] != '(')
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || "_.\"@#$".IndexOf(s[i]) >= 0)) i++;
                int j = i;
                while (j < s.Length && s[j] == ' ') j++;
                if (j >= s.Length || s[j] != '(') return i;
                i = j;
            }
            for (int depth = 0; i < s.Length; i++)
            {
                if (s[i] == '\'') { i = ExprEnd(s, i) - 1; continue; }
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i + 1;
            }
            return s.Length;
        }

        /// <summary>Result columns, named in the case the T-SQL was written in.</summary>
        Col[] Columns(NpgsqlConnection conn, IReadOnlyList<Npgsql.Schema.NpgsqlDbColumn> schema, Type[] types, List<object[]> rows, Tr tr)
        {
            string db = conn.Database;
            var missing = schema.Where(c => c.TableOID != 0 && c.ColumnAttributeNumber > 0 && !srv.ColumnNames.ContainsKey((db, c.TableOID, c.ColumnAttributeNumber.Value)))
                .Select(c => c.TableOID).Distinct().ToArray();
            if (missing.Length > 0)
            {
                using var q = new NpgsqlCommand("SELECT attrelid, attnum, coalesce(split_part(col_description(attrelid, attnum), '|', 1), '') FROM pg_attribute WHERE attrelid = ANY($1) AND attnum > 0", conn);
                q.Parameters.Add(new NpgsqlParameter { Value = missing, NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Oid });
                using var rd = q.ExecuteReader();
                while (rd.Read()) srv.ColumnNames[(db, rd.GetFieldValue<uint>(0), rd.GetInt16(1))] = rd.GetString(2);
            }
            var cols = new Col[schema.Count];
            for (int i = 0; i < cols.Length; i++)
            {
                var c = schema[i];
                string name = c.ColumnName, orig;
                if (c.TableOID != 0 && c.ColumnAttributeNumber > 0 && srv.ColumnNames.TryGetValue((db, c.TableOID, c.ColumnAttributeNumber.Value), out orig)
                    && orig != "" && orig.ToLowerInvariant() == name) name = orig;
                else if (tr.Aliases.TryGetValue(name, out orig) || tr.Words.TryGetValue(name, out orig) || Known.TryGetValue(name, out orig)) name = orig;
                else if (name == "?column?") name = "";
                var col = new Col { Name = name, Type = types[i] };
                // A timestamp with an offset comes back as a plain local DateTime with its offset
                // gone. SQL Server's datetimeoffset keeps the offset.
                if (col.Type == typeof(decimal))
                    col.Scale = c.NumericScale ?? rows.Select(r => r[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
                else if (col.Type == typeof(byte[])) col.Max = true;
                else if (col.Type == typeof(uint)) { col.Type = typeof(long); foreach (var r in rows) if (r[i] != null) r[i] = (long)(uint)r[i]; }
                else if (col.Type == typeof(DateOnly)) { col.Type = typeof(DateTime); foreach (var r in rows) if (r[i] != null) r[i] = ((DateOnly)r[i]).ToDateTime(TimeOnly.MinValue); }
                else if (col.Type == typeof(DateTimeOffset)) { col.Type = typeof(DateTime); foreach (var r in rows) if (r[i] != null) r[i] = ((DateTimeOffset)r[i]).LocalDateTime; }
                else if (col.Type == typeof(DateTime)) { foreach (var r in rows) if (r[i] is DateTime d && d.Kind == DateTimeKind.Utc) r[i] = d.ToLocalTime(); }
                else if (!(col.Type == typeof(int) || col.Type == typeof(short) || col.Type == typeof(long) || col.Type == typeof(bool) || col.Type == typeof(double)
                    || col.Type == typeof(float) || col.Type == typeof(Guid) || col.Type == typeof(string)))
                {
                    col.Type = typeof(string);
                    foreach (var r in rows) if (r[i] != null) r[i] = r[i] is Array a ? string.Join(",", a.Cast<object>()) : Convert.ToString(r[i], CultureInfo.InvariantCulture);
                }
                if (col.Type == typeof(string)) col.Max = rows.Any(r => r[i] is string s && s.Length > 4000);
                cols[i] = col;
            }
            return cols;
        }

        /// <summary>Column names of the system views, in the case SQL Server gives them.</summary>
        static readonly Dictionary<string, string> Known = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME TABLE_TYPE COLUMN_NAME ORDINAL_POSITION COLUMN_DEFAULT IS_NULLABLE DATA_TYPE CHARACTER_MAXIMUM_LENGTH NUMERIC_PRECISION NUMERIC_SCALE DATETIME_PRECISION COLLATION_NAME"
            .Split(' ').ToDictionary(x => x.ToLowerInvariant());

        /// <summary>A PostgreSQL error as the SQL Server error the code expects.</summary>
        Fail Map(PostgresException e, NpgsqlConnection conn, string sql, Tr tr = null)
        {
            var m = Regex.Match(e.Hint ?? "", @"tsql:(\d+)");
            if (m.Success) return new Fail(int.Parse(m.Groups[1].Value), e.MessageText);
            string Q(string s) { var x = Regex.Match(e.MessageText + " " + e.Detail, s); return x.Success ? x.Groups[1].Value : ""; }
            string table = Orig("SELECT sys.orig_name(obj_description(c.oid, 'pg_class'), c.relname) FROM pg_class c WHERE c.relname = $1 LIMIT 1", e.TableName, conn);
            string cons = Orig("SELECT obj_description(k.oid, 'pg_constraint') FROM pg_constraint k WHERE k.conname = $1 LIMIT 1", e.ConstraintName, conn);
            string verb = Regex.Match(sql, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
            switch (e.SqlState)
            {
                case "23505":
                    // Every unique violation is reported as 2627. SQL Server gives 2627 for a
                    // PRIMARY KEY or UNIQUE constraint but 2601 for a unique index. The object is
                    // always named under dbo., whatever its schema.
                    return new Fail(2627, "Violation of " + (cons.StartsWith("PK", StringComparison.OrdinalIgnoreCase) || (e.ConstraintName ?? "").EndsWith("_pkey") ? "PRIMARY KEY" : "UNIQUE KEY")
                        + " constraint '" + cons + "'. Cannot insert duplicate key in object 'dbo." + table + "'. The duplicate key value is (" + Q(@"=\((.*)\) already") + ").");
                case "23503":
                    return new Fail(547, "The " + verb + " statement conflicted with the " + (verb == "DELETE" ? "REFERENCE" : "FOREIGN KEY") + " constraint \"" + cons
                        + "\". The conflict occurred in database \"" + Db + "\", table \"dbo." + table + "\". " + e.Detail);
                case "23502": return new Fail(515, "Cannot insert the value NULL into column '" + e.ColumnName + "', table '" + Db + ".dbo." + table + "'; column does not allow nulls. " + verb + " fails.");
                case "42P01":
                    string obj = Q("relation \"(.*)\" does not exist");
                    return new Fail(208, "Invalid object name '" + (tr != null && tr.Words.TryGetValue(obj, out var w) ? w : obj) + "'.");
                case "42703": return new Fail(207, "Invalid column name '" + Q("column \"?([^\" ]*)\"? does not exist") + "'.");
                case "42P07": case "42723": case "42710": return new Fail(2714, "There is already an object named '" + Q("\"(.*)\" already exists") + "' in the database.");
                case "42701": return new Fail(2705, "Column names in each table must be unique. " + e.MessageText);
                case "42883": return new Fail(195, e.MessageText + " (no such function or operator in the SQL Server stand-in)");
                case "42601": return new Fail(102, "Incorrect syntax: " + e.MessageText);
                case "22012": return new Fail(8134, "Divide by zero error encountered.");
                case "22007": case "22008": return new Fail(241, "Conversion failed when converting date and/or time from character string. " + e.MessageText);
                case "22P02": return new Fail(245, "Conversion failed: " + e.MessageText);
                case "22001": return new Fail(8152, "String or binary data would be truncated.");
                case "22003": return new Fail(8115, "Arithmetic overflow error: " + e.MessageText);
                // Only the failing statement's savepoint is rolled back, so the transaction and
                // @@TRANCOUNT stay as they were. SQL Server rolls back the deadlock victim's whole
                // transaction.
                case "40P01": return new Fail(1205, "Transaction (Process ID " + Spid + ") was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.", 13);
                case "55P03": return new Fail(1222, "Lock request time out period exceeded.");
                case "3D000": return new Fail(911, "Database '" + Q("database \"(.*)\" does not exist") + "' does not exist. Make sure that the name is entered correctly.");
                case "42P04": return new Fail(1801, "Database '" + Q("database \"(.*)\" already exists") + "' already exists. Choose a different database name.");
                case "55006": return new Fail(3702, "Cannot drop database because it is currently in use. " + e.MessageText);
                case "25001": return new Fail(226, e.MessageText);
                case "57014": return new Fail(3617, "The query was canceled.");
                default: return new Fail(50000, e.MessageText);
            }
        }

        string Orig(string sql, string name, NpgsqlConnection conn)
        {
            if (string.IsNullOrEmpty(name)) return "";
            try
            {
                using var q = new NpgsqlCommand(sql, conn);
                q.Parameters.Add(new NpgsqlParameter { Value = name });
                return q.ExecuteScalar() as string ?? name;
            }
            catch (NpgsqlException) { return name; }
        }

        // ---------------- databases ----------------

        void Use(string db)
        {
            // USE is refused inside a transaction here, because it swaps the main PostgreSQL
            // connection. SQL Server allows USE inside a transaction.
            if (tranCount > 0) throw new Fail(226, "USE is not available inside a transaction in the SQL Server stand-in.");
            NpgsqlConnection c;
            try { c = srv.Open(db, app); }
            catch (PostgresException e) when (e.SqlState == "3D000")
            {
                throw new Fail(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            }
            main.Dispose();
            main = c;
            Spid = main.ProcessID;
            string old = Db;
            using (var q = new NpgsqlCommand("SELECT sys.db_name()", main)) Db = q.ExecuteScalar() as string ?? db;
            Sink.EnvChange(1, Db, old);
        }

        void CreateDatabase(string name)
        {
            if (tranCount > 0) throw new Fail(226, "CREATE DATABASE statement not allowed within multi-statement transaction.");
            string pg = Tr.Id(Server.PgName(name));
            try
            {
                Plain(main, "CREATE DATABASE " + pg);
                using var q = new NpgsqlCommand("COMMENT ON DATABASE " + pg + " IS " + Tr.Lit(name), main);
                q.ExecuteNonQuery();
            }
            catch (PostgresException e) { throw Map(e, main, "CREATE"); }
            using (srv.Open(name, null)) { }
            Sink.Done(0, 0xC6, 0);
        }

        void DropDatabase(string name)
        {
            if (side.Remove(name, out var c)) { sideInTx.Remove(name); c.Dispose(); }
            try { Plain(main, "DROP DATABASE " + Tr.Id(Server.PgName(name))); }
            catch (PostgresException e) { throw Map(e, main, "DROP"); }
            srv.Forget(Server.PgName(name));
            Sink.Done(0, 0xC6, 0);
        }

        /// <summary>BACKUP DATABASE: PostgreSQL's own dump (pg_dump, custom format) into the file named.</summary>
        void Backup(string db, string path)
        {
            // The transaction count is not checked, so BACKUP runs inside an open transaction. SQL
            // Server refuses that with error 3021. pg_dump reads over its own connection, so
            // changes this session has not committed are not in the file.
            string dir = Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                throw new Fail(3201, "Cannot open backup device '" + path + "'. Operating system error 3(The system cannot find the path specified.).");
            var started = DateTime.Now;
            var (code, _, err) = Tool("pg_dump", true, "-Fc", "-f", path, Server.PgName(db));
            if (code != 0) throw new Fail(3013, "BACKUP DATABASE is terminating abnormally. " + err.Trim());
            using (var h = srv.Open("msdb", null))
            using (var q = new NpgsqlCommand(@"WITH n AS (SELECT nextval('backup_seq')::int AS id),
                s AS (INSERT INTO backupset SELECT id, id, $1, $2, localtimestamp(3), $3, 'D' FROM n)
                INSERT INTO backupmediafamily SELECT id, 1, $4, 2 FROM n", h))
            {
                foreach (var v in new object[] { Db.Equals(db, StringComparison.OrdinalIgnoreCase) ? Db : db, started, new FileInfo(path).Length, path })
                    q.Parameters.Add(new NpgsqlParameter { Value = v });
                q.ExecuteNonQuery();
            }
            Sink.Info("BACKUP DATABASE successfully processed (PostgreSQL pg_dump of " + Server.PgName(db) + " into " + path + ").");
            Sink.Done(0, 0, 0);
        }

        /// <summary>Runs a PostgreSQL client program (with the server's address when `connect`): exit code, output, errors.</summary>
        (int code, string output, string error) Tool(string name, bool connect, params string[] args)
        {
            var b = new NpgsqlConnectionStringBuilder(srv.Pg);
            var psi = new ProcessStartInfo(name) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            if (connect) foreach (var a in new[] { "-h", b.Host, "-p", b.Port.ToString(), "-U", b.Username ?? "postgres" }) psi.ArgumentList.Add(a);
            foreach (var a in args) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            var output = p.StandardOutput.ReadToEndAsync();
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            return (p.ExitCode, output.Result, err);
        }

        /// <summary>The database a BACKUP DATABASE file (a pg_dump archive) was made from, as pg_restore -l lists it.</summary>
        string ArchiveDb(string path, string verb)
        {
            if (!File.Exists(path)) throw new Fail(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
            var (code, output, err) = Tool("pg_restore", false, "-l", path);
            var m = Regex.Match(output, @"^;\s+dbname: (.*)$", RegexOptions.Multiline);
            if (code != 0 || !m.Success)
                throw new Fail(3241, "The media family on device '" + path + "' is incorrectly formed. SQL Server cannot process this media family. " + verb + " is terminating abnormally. " + err.Trim());
            return m.Groups[1].Value.Trim();
        }

        /// <summary>RESTORE FILELISTONLY: a pg_dump archive holds one database, kept in PostgreSQL's own files (no log file).</summary>
        void FileList(string path)
        {
            string db = ArchiveDb(path, "RESTORE FILELIST");
            // Only two columns and a single data row are returned. SQL Server's RESTORE
            // FILELISTONLY returns many more columns, such as PhysicalName, FileGroupName and
            // Size, and a row for the log file as well.
            Sink.Rows(new[] { new Col { Name = "LogicalName", Type = typeof(string) }, new Col { Name = "Type", Type = typeof(string) } },
                new List<object[]> { new object[] { db, "D" } });
            Sink.Done(TdsWriter.DoneCount, 0xC1, 1);
        }

        /// <summary>RESTORE DATABASE: pg_restore of the archive into a new database, which then takes the place of the old one.</summary>
        void Restore(string name, string path, bool replace, List<string> moves)
        {
            if (tranCount > 0) throw new Fail(3021, "Cannot perform a backup or restore operation within a transaction.");
            string from = ArchiveDb(path, "RESTORE DATABASE"), pg = Server.PgName(name);
            foreach (var l in moves)
                if (!l.Equals(from, StringComparison.OrdinalIgnoreCase))
                    throw new Fail(3234, "Logical file '" + l + "' is not part of database '" + name + "'. Use RESTORE FILELISTONLY to list the logical file names.");
            if (pg is "postgres" or "template0" or "template1") throw new Fail(3108, "To restore the master database, the server must be running in single-user mode.");
            bool exists = Scalar("SELECT datname FROM pg_database WHERE datname = $1", pg) != null;
            if (exists && !replace && from != pg)
                throw new Fail(3154, "The backup set holds a backup of a database other than the existing '" + name + "' database. RESTORE DATABASE is terminating abnormally.");
            if (exists && Server.PgName(Db) == pg)
                throw new Fail(3102, "RESTORE cannot process database '" + name + "' because it is in use by this session. RESTORE DATABASE is terminating abnormally.");
            if (side.Remove(name, out var c)) { sideInTx.Remove(name); c.Dispose(); }
            string tmp = Tr.Id((pg.Length > 50 ? pg.Substring(0, 50) : pg) + "__restoring");
            Plain(main, "DROP DATABASE IF EXISTS " + tmp);
            Plain(main, "CREATE DATABASE " + tmp);   // from template1, which carries the prelude; the archive's sys schema stays out
            var (code, _, err) = Tool("pg_restore", true, "-d", tmp.Trim('"'), "-n", "public", "--no-owner", "-1", path);
            try
            {
                if (code != 0) throw new Fail(3013, "RESTORE DATABASE is terminating abnormally. " + err.Trim());
                if (exists) Plain(main, "DROP DATABASE " + Tr.Id(pg));
            }
            catch (Exception e) when (e is Fail || e is PostgresException)
            {
                Plain(main, "DROP DATABASE IF EXISTS " + tmp);
                if (e is PostgresException p && p.SqlState == "55006")
                    throw new Fail(3101, "Exclusive access could not be obtained because the database is in use. RESTORE DATABASE is terminating abnormally.");
                throw e is Fail f ? f : Map((PostgresException)e, main, "DROP");
            }
            Plain(main, "ALTER DATABASE " + tmp + " RENAME TO " + Tr.Id(pg));
            Plain(main, "COMMENT ON DATABASE " + Tr.Id(pg) + " IS " + Tr.Lit(name));
            srv.Forget(pg);
            Sink.Info("RESTORE DATABASE successfully processed (PostgreSQL pg_restore of " + path + " into " + pg + "; PostgreSQL places the files itself, MOVE names no place).");
            Sink.Done(0, 0, 0);
        }

        object Scalar(string sql, object v)
        {
            using var q = new NpgsqlCommand(sql, main);
            q.Parameters.Add(new NpgsqlParameter { Value = v });
            return q.ExecuteScalar();
        }

        /// <summary>ALTER DATABASE x SET SINGLE_USER [WITH ROLLBACK IMMEDIATE | AFTER n | WITH NO_WAIT] / MULTI_USER:
        /// PostgreSQL's ALLOW_CONNECTIONS; the other sessions in it are ended, waited for, or refused as T-SQL says.</summary>
        void UserAccess(string db, bool single, List<Tok> t, int w)
        {
            if (tranCount > 0) throw new Fail(226, "ALTER DATABASE statement not allowed within multi-statement transaction.");
            string pg = Server.PgName(db), mode = single ? "SINGLE_USER" : "MULTI_USER";
            if (pg is "postgres" or "template0" or "template1") throw new Fail(5058, "Option '" + mode + "' cannot be set in database '" + db + "'.");
            if (!(Scalar("SELECT datallowconn FROM pg_database WHERE datname = $1", pg) is bool was))
                throw new Fail(5011, "User does not have permission to alter database '" + db + "', the database does not exist, or the database is not in a state that allows access checks.");
            if (side.Remove(db, out var c)) { sideInTx.Remove(db); c.Dispose(); }
            // ALLOW_CONNECTIONS false refuses every new connection to the database, this session's
            // included. Connections already open stay until they are ended below. SQL Server's
            // SINGLE_USER still admits one connection.
            Plain(main, "ALTER DATABASE " + Tr.Id(pg) + " ALLOW_CONNECTIONS " + !single);
            bool rollback = w + 1 < t.Count && t[w].Is("WITH") && t[w + 1].Is("ROLLBACK"), noWait = w + 1 < t.Count && t[w + 1].Is("NO_WAIT");
            var until = DateTime.Now.AddSeconds(rollback && w + 3 < t.Count && t[w + 2].Is("AFTER") ? int.Parse(t[w + 3].Text) : 0);
            const string others = "FROM pg_stat_activity WHERE datname = $1 AND pid <> pg_backend_pid() AND backend_type = 'client backend'";
            while (single && Convert.ToInt32(Scalar("SELECT count(*) " + others, pg)) > 0)
            {
                if (rollback && DateTime.Now >= until) Scalar("SELECT count(pg_terminate_backend(pid)) " + others, pg);
                else if (noWait || Attention)
                {
                    Plain(main, "ALTER DATABASE " + Tr.Id(pg) + " ALLOW_CONNECTIONS " + was);
                    if (Attention) throw new Abort();
                    throw new Fail(5070, "Database state cannot be changed while other users are using the database '" + db + "'");
                }
                Thread.Sleep(100);
            }
            Sink.Done(0, 0, 0);
        }

        /// <summary>xp_dirtree / xp_subdirs / xp_create_subdir on the file system of this machine, the server's.</summary>
        void Files(string proc, object[] a)
        {
            string path = a.Length > 0 ? Convert.ToString(a[0]).Replace('\\', '/') : "";   // Windows takes \ as /
            if (proc == "xp_create_subdir")
            {
                try
                {
                    if (!Path.IsPathRooted(path)) throw new DirectoryNotFoundException();
                    Directory.CreateDirectory(path);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    throw new Fail(22048, "xp_create_subdir() returned error 3, 'The system cannot find the path specified.' (" + path + ")");
                }
                Sink.Done(0, 0, 0);
                return;
            }
            bool sub = proc == "xp_subdirs", files = !sub && a.Length > 2 && Convert.ToInt32(a[2]) != 0;
            int depth = sub ? 1 : a.Length > 1 ? Convert.ToInt32(a[1]) : 0;
            if (sub && !Directory.Exists(path)) throw new Fail(22048, "xp_subdirs could not access '" + path + "': the system cannot find the path specified.");
            var rows = new List<object[]>();
            void Walk(string dir, int level)
            {
                List<string> entries;
                try { entries = Directory.EnumerateFileSystemEntries(dir).OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList(); }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return; }
                foreach (var e in entries)
                {
                    bool isDir = Directory.Exists(e);
                    if (!isDir && !files) continue;
                    string n = Path.GetFileName(e);
                    rows.Add(sub ? new object[] { n } : files ? new object[] { n, level, isDir ? 0 : 1 } : new object[] { n, level });
                    if (isDir && (depth <= 0 || level < depth) && new DirectoryInfo(e).LinkTarget == null) Walk(e, level + 1);
                }
            }
            if (Directory.Exists(path)) Walk(path, 1);
            var cols = new List<Col> { new Col { Name = "subdirectory", Type = typeof(string) } };
            if (!sub) cols.Add(new Col { Name = "depth", Type = typeof(int) });
            if (files) cols.Add(new Col { Name = "file", Type = typeof(int) });
            Sink.Rows(cols.ToArray(), rows);
            Sink.Done(TdsWriter.DoneCount, 0xC1, rows.Count);
        }
    }
}
