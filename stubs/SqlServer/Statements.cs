// Stand-in for Microsoft SQL Server: what stubs/SqlServer does with each kind of T-SQL statement
// (DECLARE/SET/IF/cursors/EXEC in the session, DDL and DML translated and run on PostgreSQL).
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace SqlServerStandIn
{
    sealed partial class Session
    {
        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")") && --d == 0) return i;
            }
            throw new Fail(102, "Incorrect syntax near '('.");
        }

        /// <summary>Indexes of depth-0 commas splitting t[a..b).</summary>
        static List<(int a, int b)> Split(List<Tok> t, int a, int b)
        {
            var r = new List<(int, int)>();
            int d = 0, st = a;
            for (int i = a; i < b; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")")) d--;
                else if (d == 0 && t[i].Op(",")) { r.Add((st, i)); st = i + 1; }
            }
            if (b > st) r.Add((st, b));
            return r;
        }

        static int Find(List<Tok> t, int from, string word)
        {
            int d = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")")) d--;
                else if (d == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }

        /// <summary>A dotted name starting at t[i]; returns its tokens and moves i past it.</summary>
        static List<Tok> NameAt(List<Tok> t, ref int i)
        {
            var parts = new List<Tok>();
            if (i >= t.Count) throw new Fail(102, "Incorrect syntax: a name is missing.");
            parts.Add(t[i++]);
            while (i < t.Count && t[i].Op("."))
            {
                if (i + 1 < t.Count && t[i + 1].Op(".")) { parts.Add(new Tok(K.Ident, "")); i++; continue; }
                if (i + 1 < t.Count && t[i + 1].IsName) { parts.Add(t[i + 1]); i += 2; continue; }
                break;
            }
            return parts;
        }

        static string Text(List<Tok> parts) => parts[parts.Count - 1].Text;

        void Statement(List<Tok> t, Scope sc, bool top)
        {
            if (t.Count == 0) return;
            var h = t[0];
            string w = h.Kind == K.Word ? h.Text.ToUpperInvariant() : "";
            var ps = new List<NpgsqlParameter>();
            switch (w)
            {
                case "DECLARE": Declare(t, sc); return;
                case "SET": Set(t, sc); return;
                case "PRINT": Sink.Info(Convert.ToString(Eval(t.GetRange(1, t.Count - 1), sc))); return;
                case "RETURN": throw new ReturnSignal();
                case "BREAK": throw new LoopSignal { Break = true };
                case "CONTINUE": throw new LoopSignal();
                case "BEGIN": BeginTran(0); Sink.Done(0, 0xD4, 0); return;
                case "COMMIT": CommitTran(); Sink.Done(0, 0xD5, 0); return;
                case "ROLLBACK":
                    RollbackTran(t.Count > 1 && !t[1].IsAny("TRAN", "TRANSACTION", "WORK") ? t[1].Text : t.Count > 2 ? t[2].Text : null);
                    Sink.Done(0, 0xD6, 0); return;
                case "SAVE":
                    if (tranCount == 0) throw new Fail(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                    Plain(main, "SAVEPOINT " + Tr.Id(t[2].Text)); savepoints.Add(t[2].Text); return;
                case "EXEC": case "EXECUTE": ExecProc(t, 1, sc); return;
                case "OPEN": case "FETCH": case "CLOSE": case "DEALLOCATE": CursorOp(t, sc); return;
                case "USE": Use(t[1].Text); return;
                case "KILL":
                    {
                        var tr = NewTr(sc, ps);
                        Capture("SELECT sys.kill(" + tr.Sql(t.GetRange(1, t.Count - 1)) + ")", ps, tr);
                        Sink.Done(0, 0, 0); return;
                    }
                case "WAITFOR":
                    if (t.Count > 2 && t[1].Is("DELAY"))
                    {
                        var tr = NewTr(sc, ps);
                        Capture("SELECT pg_sleep(extract(epoch FROM (" + tr.Sql(t.GetRange(2, t.Count - 2)) + ")::interval))", ps, tr);
                        return;
                    }
                    break;
                case "RAISERROR":
                    {
                        var args = Split(t, 2, Close(t, 1));
                        string msg = Convert.ToString(Eval(t.GetRange(args[0].a, args[0].b - args[0].a), sc));
                        int sev = args.Count > 1 ? Convert.ToInt32(Eval(t.GetRange(args[1].a, args[1].b - args[1].a), sc)) : 16;
                        if (sev <= 10) { Sink.Info(msg); return; }
                        // The severity is capped at 18, and the state and substitution arguments
                        // are ignored, so %s and %d stay in the text as written. A numeric first
                        // argument becomes the message text itself. SQL Server instead looks that
                        // number up in sys.messages, fills in the arguments and allows severities
                        // 19 to 25 WITH LOG.
                        throw new Fail(50000, msg, (byte)Math.Min(sev, 18));
                    }
                case "THROW":
                    {
                        if (t.Count == 1) throw new Fail(lastError, errorMessage ?? "");
                        var args = Split(t, 1, t.Count);
                        // The number is not range-checked and the state argument is unused. SQL
                        // Server rejects a THROW whose number is below 50000.
                        throw new Fail(Convert.ToInt32(Eval(t.GetRange(args[0].a, args[0].b - args[0].a), sc)), Convert.ToString(Eval(t.GetRange(args[1].a, args[1].b - args[1].a), sc)));
                    }
                case "BACKUP":
                    {
                        // BACKUP LOG always falls through to the syntax error at the end. SQL
                        // Server backs up the transaction log.
                        if (!t[1].IsAny("DATABASE", "LOG") || t[1].Is("LOG")) break;
                        int to = Find(t, 2, "TO"), eq = to + 2;
                        if (to < 0 || !t[to + 1].Is("DISK") || !t[eq].Op("=")) break;
                        int end = eq + 1; while (end < t.Count && !t[end].Is("WITH") && !t[end].Op(",")) end++;
                        Backup(NameOrVar(t[2], sc), Convert.ToString(Eval(t.GetRange(eq + 1, end - eq - 1), sc)).Replace('\\', '/'));   // Windows takes \ as /
                        return;
                    }
                case "RESTORE":
                    {
                        // RESTORE FILELISTONLY | DATABASE x FROM DISK = file [WITH REPLACE, MOVE l TO p, ..]
                        int from = Find(t, 1, "FROM"), eq = from + 2;
                        if (!t[1].IsAny("DATABASE", "FILELISTONLY") || from < 0 || !t[from + 1].Is("DISK") || !t[eq].Op("=")) break;
                        int end = eq + 1; while (end < t.Count && !t[end].Is("WITH") && !t[end].Op(",")) end++;
                        string path = Convert.ToString(Eval(t.GetRange(eq + 1, end - eq - 1), sc)).Replace('\\', '/');
                        if (t[1].Is("FILELISTONLY")) { FileList(path); return; }
                        // WITH NORECOVERY or STANDBY fails with error 3013 in the loop below. SQL
                        // Server accepts them and leaves the database restoring, ready for further
                        // log restores.
                        bool replace = false;
                        var moves = new List<string>();
                        int with = Find(t, end, "WITH");
                        if (with > 0)
                            foreach (var (a, _) in Split(t, with + 1, t.Count))
                            {
                                if (t[a].Is("REPLACE")) replace = true;
                                else if (t[a].Is("MOVE")) { int to = Find(t, a, "TO"); moves.Add(Convert.ToString(Eval(t.GetRange(a + 1, to - a - 1), sc))); }
                                else if (t[a].IsAny("NORECOVERY", "STANDBY"))
                                    throw new Fail(3013, "RESTORE DATABASE WITH " + t[a].Text.ToUpperInvariant() + " has no meaning for the SQL Server stand-in: PostgreSQL restores a dump in one go.");
                            }
                        Restore(NameOrVar(t[2], sc), path, replace, moves);
                        return;
                    }
                case "SELECT":
                    if (Assigns(t)) { AssignSelect(t, sc); return; }
                    Query(t, sc, 0xC1); return;
                case "WITH": case "TRUNCATE": Query(t, sc, 0xC1); return;
                case "INSERT": Query(Insert(t), sc, 0xC3); return;
                case "UPDATE": Query(t, sc, 0xC5); return;
                case "DELETE": Query(t, sc, 0xC4); return;
                case "CREATE": case "ALTER": case "DROP": Ddl(t, sc); return;
                // SQL Server runs these statements, but here they fall through to error 102 at the
                // end.
                case "DBCC": case "GRANT": case "REVOKE": case "DENY": case "RECONFIGURE": case "GOTO": case "MERGE":
                    break;
                default:
                    if (top && h.IsName) { ExecProc(t, 0, sc); return; }
                    break;
            }
            throw new Fail(102, "Incorrect syntax near '" + h.Text + "': the SQL Server stand-in on PostgreSQL has no " + (w == "" ? "such statement" : w + " statement in this form") + ".");
        }

        // ---------------- DECLARE / SET / SELECT @v = ----------------

        void Declare(List<Tok> t, Scope sc)
        {
            int i = 1;
            while (i < t.Count)
            {
                var name = t[i];
                if (i + 1 < t.Count && (t[i + 1].Is("CURSOR") || (t[i + 1].IsAny("INSENSITIVE", "SCROLL") && Find(t, i, "CURSOR") > 0)))
                {
                    int f = Find(t, i, "FOR");
                    int end = Find(t, f + 1, "FOR");
                    cursors[name.Text] = new Cursor { Query = t.GetRange(f + 1, (end < 0 ? t.Count : end) - f - 1) };
                    return;
                }
                i++;
                if (i < t.Count && t[i].Is("AS")) i++;
                if (i < t.Count && t[i].Is("TABLE")) throw new Fail(102, "Table variables are not available in the SQL Server stand-in.");
                var (type, _, used) = Tr.TypeOf(t, i);
                i += used;
                var v = new VarV { Type = type };
                sc.Vars[name.Text] = v;
                if (i < t.Count && t[i].Op("="))
                {
                    var parts = Split(t, i + 1, t.Count);
                    var e = parts[0];
                    Assign(v, Eval(t.GetRange(e.a, e.b - e.a), sc));
                    i = e.b;
                }
                if (i < t.Count && t[i].Op(",")) i++;
                else break;
            }
        }

        void Set(List<Tok> t, Scope sc)
        {
            if (t.Count > 2 && t[1].Kind == K.Var)
            {
                if (!sc.Vars.TryGetValue(t[1].Text, out var v)) throw new Fail(137, "Must declare the scalar variable \"" + t[1].Text + "\".");
                string op = t[2].Text;
                var expr = t.GetRange(3, t.Count - 3);
                if (op.Length == 2 && op[1] == '=')
                {
                    expr.Insert(0, new Tok(K.Op, "("));
                    expr.InsertRange(0, new[] { t[1], new Tok(K.Op, op.Substring(0, 1)) });
                    expr.Add(new Tok(K.Op, ")"));
                }
                else if (op != "=") throw new Fail(102, "Incorrect syntax near '" + op + "'.");
                Assign(v, Eval(expr, sc));
                return;
            }
            string o = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
            string val = t.Count > 2 ? t[t.Count - 1].Text.ToUpperInvariant() : "";
            switch (o)
            {
                case "NOCOUNT": nocount = val == "ON"; return;
                case "TRANSACTION":
                    isolation = (byte)(val == "UNCOMMITTED" ? 1 : val == "COMMITTED" ? 2 : val == "READ" ? 3 : val == "SERIALIZABLE" ? 4 : val == "SNAPSHOT" ? 5 : 2);
                    return;
                case "LOCK_TIMEOUT":
                    // Both -1 and 0 become lock_timeout 0, which PostgreSQL reads as waiting
                    // without limit. So SET LOCK_TIMEOUT 0 waits forever here, while SQL Server
                    // gives up at once.
                    Plain(main, "SET lock_timeout = " + Math.Max(0, int.Parse(t[2].Text == "-" ? "0" : t[2].Text)));
                    return;
                case "DATEFORMAT":
                    // DMY and DYM both become DMY, and YDM becomes YMD. The DYM and YDM orders
                    // that SQL Server accepts are not kept.
                    Plain(main, "SET DateStyle = 'ISO, " + (val.StartsWith("D") ? "DMY" : val.StartsWith("Y") ? "YMD" : "MDY") + "'");
                    return;
                // IMPLICIT_TRANSACTIONS ON and FMTONLY ON fail with the error at the end instead
                // of taking effect as in SQL Server.
                case "IMPLICIT_TRANSACTIONS": case "FMTONLY":
                    if (val == "OFF") return;
                    break;
                // SET ROWCOUNT with a nonzero count fails, unlike SQL Server, which limits the
                // rows affected. Any TEXTSIZE is accepted and has no effect.
                case "ROWCOUNT": case "TEXTSIZE":
                    if (val == "0" || o == "TEXTSIZE") return;
                    break;
                // These options are accepted and change nothing. For example, XACT_ABORT ON does
                // not roll back the transaction on a run-time error as it does in SQL Server.
                case "ANSI_NULLS": case "ANSI_PADDING": case "ANSI_WARNINGS": case "ANSI_NULL_DFLT_ON": case "ANSI_DEFAULTS": case "QUOTED_IDENTIFIER":
                case "ARITHABORT": case "CONCAT_NULL_YIELDS_NULL": case "NUMERIC_ROUNDABORT": case "XACT_ABORT": case "DEADLOCK_PRIORITY":
                case "LANGUAGE": case "DATEFIRST": case "CURSOR_CLOSE_ON_COMMIT": case "NO_BROWSETABLE": case "STATISTICS": case "IDENTITY_INSERT":
                case "ARITHIGNORE": case "CONTEXT_INFO":
                    return;
            }
            throw new Fail(102, "SET " + o + " is not available in the SQL Server stand-in.");
        }

        /// <summary>SELECT @a = expr, ...: the select list assigns variables (after DISTINCT/TOP).</summary>
        static bool Assigns(List<Tok> t)
        {
            int i = 1;
            if (i < t.Count && t[i].IsAny("DISTINCT", "ALL")) i++;
            if (i < t.Count && t[i].Is("TOP")) i += t[i + 1].Op("(") ? Close(t, i + 1) - i + 1 : 2;
            return i + 1 < t.Count && t[i].Kind == K.Var && !t[i].Text.StartsWith("@@") && t[i + 1].Kind == K.Op && t[i + 1].Text.EndsWith("=");
        }

        void AssignSelect(List<Tok> t, Scope sc)
        {
            int i = 1;
            if (t[i].IsAny("DISTINCT", "ALL")) i++;
            if (t[i].Is("TOP")) i += t[i + 1].Op("(") ? Close(t, i + 1) - i + 1 : 2;
            int from = Find(t, i, "FROM");
            int end = from < 0 ? t.Count : from;
            var q = t.GetRange(0, i);
            var targets = new List<VarV>();
            foreach (var (a, b) in Split(t, i, end))
            {
                if (!sc.Vars.TryGetValue(t[a].Text, out var v)) throw new Fail(137, "Must declare the scalar variable \"" + t[a].Text + "\".");
                targets.Add(v);
                if (q.Count > i) q.Add(new Tok(K.Op, ","));
                q.AddRange(t.GetRange(a + 2, b - a - 2));
            }
            if (from >= 0) q.AddRange(t.GetRange(from, t.Count - from));
            var ps = new List<NpgsqlParameter>();
            var tr = NewTr(sc, ps);
            var rows = Capture(tr.Sql(q), ps, tr);
            if (rows.Count > 0) for (int k = 0; k < targets.Count; k++) Assign(targets[k], rows[rows.Count - 1][k]);
            rowcount = rows.Count;
        }

        // ---------------- cursors and EXEC ----------------

        void CursorOp(List<Tok> t, Scope sc)
        {
            string op = t[0].Text.ToUpperInvariant();
            int i = 1;
            if (op == "FETCH")
            {
                // NEXT, FIRST, PRIOR and LAST all take the next row in order. SQL Server moves to
                // the first, previous or last row for the last three.
                if (t[i].IsAny("NEXT", "FIRST", "PRIOR", "LAST")) i++;
                if (t[i].Is("FROM")) i++;
            }
            if (t[i].Is("GLOBAL")) i++;
            if (!cursors.TryGetValue(t[i].Text, out var c)) throw new Fail(16916, "A cursor with the name '" + t[i].Text + "' does not exist.");
            switch (op)
            {
                case "OPEN":
                    var ps = new List<NpgsqlParameter>();
                    var tr = NewTr(sc, ps);
                    c.Rows = Capture(tr.Sql(c.Query), ps, tr); c.Pos = 0; return;
                case "CLOSE": c.Rows = null; return;
                case "DEALLOCATE": cursors.Remove(t[i].Text); return;
            }
            if (c.Rows == null) throw new Fail(16917, "Cursor is not open.");
            int into = Find(t, i, "INTO");
            if (c.Pos >= c.Rows.Count) { fetchStatus = -1; return; }
            var row = c.Rows[c.Pos++];
            fetchStatus = 0;
            if (into < 0) return;
            int k = 0;
            foreach (var (a, _) in Split(t, into + 1, t.Count))
            {
                if (!sc.Vars.TryGetValue(t[a].Text, out var v)) throw new Fail(137, "Must declare the scalar variable \"" + t[a].Text + "\".");
                Assign(v, row[k++]);
            }
        }

        void ExecProc(List<Tok> t, int i, Scope sc)
        {
            if (t[i].Op("("))
            {
                int c = Close(t, i);
                string sql = Convert.ToString(Eval(t.GetRange(i + 1, c - i - 1), sc));
                RunNested(sql, new Scope());
                return;
            }
            if (t[i].Kind == K.Var && i + 1 < t.Count && t[i + 1].Op("=")) i += 2;
            if (t[i].Kind == K.Var)
            {
                RunNested(Convert.ToString(Eval(new List<Tok> { t[i] }, sc)), new Scope());
                return;
            }
            var name = NameAt(t, ref i);
            string proc = Text(name).ToLowerInvariant();
            var args = Split(t, i, t.Count);
            switch (proc)
            {
                case "sp_executesql":
                    {
                        var inner = new Scope();
                        string stmt = Convert.ToString(Eval(t.GetRange(args[0].a, args[0].b - args[0].a), sc));
                        if (args.Count > 1)
                        {
                            string decl = Convert.ToString(Eval(t.GetRange(args[1].a, args[1].b - args[1].a), sc)) ?? "";
                            var dt = Lexer.Lex(decl);
                            var names = new List<string>();
                            foreach (var (a, b) in Split(dt, 0, dt.Count))
                            {
                                var (type, _, _) = Tr.TypeOf(dt, a + 1);
                                inner.Vars[dt[a].Text] = new VarV { Type = type };
                                names.Add(dt[a].Text);
                            }
                            for (int k = 2; k < args.Count; k++)
                            {
                                var (a, b) = args[k];
                                string target = names.Count > k - 2 ? names[k - 2] : null;
                                if (t[a].Kind == K.Var && a + 1 < b && t[a + 1].Op("=")) { target = t[a].Text; a += 2; }
                                if (b > a && t[b - 1].IsAny("OUTPUT", "OUT")) b--;
                                // An OUTPUT argument only passes its value in. Nothing is copied
                                // back after the nested batch, so the caller's variable keeps its
                                // old value, unlike SQL Server.
                                if (target != null && inner.Vars.TryGetValue(target, out var v)) Assign(v, Eval(t.GetRange(a, b - a), sc));
                            }
                        }
                        RunNested(stmt, inner);
                        return;
                    }
                case "sp_who": case "sp_who2":
                    Query(Lexer.Lex("SELECT * FROM sys.sp_who()"), sc, 0xC1);
                    return;
                case "sp_updatestats":
                    Capture("ANALYZE", new List<NpgsqlParameter>(), NewTr(sc, new List<NpgsqlParameter>()));
                    Sink.Info("Statistics for all tables have been updated (PostgreSQL ANALYZE).");
                    Sink.Done(0, 0, 0);
                    return;
                case "xp_dirtree": case "xp_subdirs": case "xp_create_subdir":
                    Files(proc, args.Select(r => Eval(t.GetRange(r.a, r.b - r.a), sc)).ToArray());
                    return;
            }
            // Any procedure name not handled above ends in error 2812, so only these few
            // procedures can be run through EXEC, unlike SQL Server.
            throw new Fail(2812, "Could not find stored procedure '" + string.Join(".", name.Select(x => x.Text)) + "'.");
        }

        string NameOrVar(Tok k, Scope sc) => k.Kind == K.Var ? Convert.ToString(Eval(new List<Tok> { k }, sc)) : k.Text;

        void RunNested(string sql, Scope sc)
        {
            try { foreach (var n in new Parser(Lexer.Lex(sql ?? "")).Batch()) Exec(n, sc, true); }
            catch (ReturnSignal) { }
        }

        // ---------------- queries and DML ----------------

        /// <summary>INSERT t ... gets its INTO; INSERT ... EXEC sp_who reads the sessions view.</summary>
        static List<Tok> Insert(List<Tok> t)
        {
            t = new List<Tok>(t);
            if (!t[1].Is("INTO")) t.Insert(1, new Tok(K.Word, "INTO"));
            int ex = Find(t, 2, "EXEC");
            if (ex < 0) ex = Find(t, 2, "EXECUTE");
            if (ex > 0 && ex + 1 < t.Count && (t[ex + 1].Is("sp_who") || t[ex + 1].Is("sp_who2")))
            {
                t.RemoveRange(ex, t.Count - ex);
                t.AddRange(Lexer.Lex("SELECT * FROM sys.sp_who()"));
            }
            int v = Find(t, 2, "VALUES") + 1;
            while (v > 0 && v < t.Count && t[v].Op("("))
            {
                int c = Close(t, v);
                foreach (var (a, b) in Split(t, v + 1, c)) Empty(t, a, b);
                v = c + 2 < t.Count && t[c + 1].Op(",") ? c + 2 : -1;
            }
            return t;
        }

        /// <summary>A value '' goes in as text, so a datetime column takes it as 1900-01-01 as in SQL Server (the prelude's text cast).</summary>
        static void Empty(List<Tok> t, int a, int b)
        {
            if (b == a + 1 && t[a].Kind == K.Str && t[a].Text == "") t[a] = new Tok(K.Str, "") { AsText = true };
        }

        void Query(List<Tok> t, Scope sc, ushort curCmd)
        {
            var ps = new List<NpgsqlParameter>();
            var tr = NewTr(sc, ps);
            int into = -1;
            if (t[0].IsAny("SELECT", "WITH"))
            {
                int from = Find(t, 0, "FROM");
                into = Find(t, 0, "INTO");
                if (into > 0 && from > 0 && into > from) into = -1;
            }
            if (into > 0) { SelectInto(t, into, tr, ps); return; }
            string sql = t[0].Is("UPDATE") ? Update(t, tr) : t[0].Is("DELETE") ? Delete(t, tr) : tr.Sql(t);
            Run(sql, ps, tr, curCmd);
        }

        /// <summary>SELECT .. INTO t: CREATE [TEMP] TABLE t AS SELECT; the columns keep their names and T-SQL types.</summary>
        void SelectInto(List<Tok> t, int into, Tr tr, List<NpgsqlParameter> ps)
        {
            int j = into + 1;
            var target = NameAt(t, ref j);
            var q = new List<Tok>(t);
            q.RemoveRange(into, j - into);
            string select = tr.Sql(q);
            string name = tr.Chain(target);
            var conn = Conn(tr);
            var comments = new List<string> { "COMMENT ON TABLE " + name + " IS " + Tr.Lit(Text(target)) };
            bool sp = tranCount > 0;
            if (sp) Plain(conn, "SAVEPOINT tsql_statement");
            try
            {
                IReadOnlyList<Npgsql.Schema.NpgsqlDbColumn> schema;
                Type[] types;
                using (var d = new NpgsqlCommand("SELECT * FROM (" + select + ") q LIMIT 0", conn))
                {
                    foreach (var p in ps) d.Parameters.Add(p.Clone());
                    using var rd = d.ExecuteReader();
                    schema = rd.GetColumnSchema();
                    types = Enumerable.Range(0, rd.FieldCount).Select(rd.GetFieldType).ToArray();
                }
                var cols = Columns(conn, schema, types, new List<object[]>(), tr);
                for (int k = 0; k < cols.Length; k++)
                {
                    string type = "";
                    if (schema[k].TableOID != 0 && schema[k].ColumnAttributeNumber > 0)
                    {
                        using var c = new NpgsqlCommand("SELECT split_part(coalesce(col_description($1, $2), ''), '|', 2), attnotnull FROM pg_attribute WHERE attrelid = $1 AND attnum = $2", conn);
                        c.Parameters.Add(new NpgsqlParameter { Value = schema[k].TableOID, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Oid });
                        c.Parameters.Add(new NpgsqlParameter { Value = (short)schema[k].ColumnAttributeNumber });
                        using var rd = c.ExecuteReader();
                        if (rd.Read())
                        {
                            type = rd.GetString(0);
                            // SELECT INTO keeps a NOT NULL column NOT NULL, where its rows allow it
                            if (rd.GetBoolean(1)) comments.Add("DO $$BEGIN ALTER TABLE " + name + " ALTER COLUMN " + Tr.Id(schema[k].ColumnName)
                                + " SET NOT NULL; EXCEPTION WHEN not_null_violation THEN NULL; END$$");
                        }
                    }
                    comments.Add("COMMENT ON COLUMN " + name + "." + Tr.Id(schema[k].ColumnName) + " IS " + Tr.Lit(cols[k].Name + "|" + type));
                }
                if (sp) Plain(conn, "RELEASE SAVEPOINT tsql_statement");
            }
            catch (PostgresException e)
            {
                if (sp) Plain(conn, "ROLLBACK TO SAVEPOINT tsql_statement");
                throw Map(e, conn, "SELECT");
            }
            Run("CREATE " + (Text(target).StartsWith("#") ? "TEMP " : "") + "TABLE " + name + " AS " + select, ps, tr, 0xC3);
            RunPlain(conn, comments);
        }

        void RunPlain(NpgsqlConnection conn, List<string> sqls)
        {
            if (sqls.Count == 0) return;
            try { using var q = new NpgsqlCommand(string.Join(";\n", sqls), conn); q.ExecuteNonQuery(); }
            catch (PostgresException e) { throw Map(e, conn, "ALTER"); }
        }

        /// <summary>UPDATE t SET t.c = .. FROM t [a] JOIN x ON ..: the FROM that repeats the target is folded in.</summary>
        string Update(List<Tok> t, Tr tr)
        {
            t = Tr.Pre(t);
            int set = Find(t, 1, "SET");
            int from = Find(t, set, "FROM"), where = Find(t, set, "WHERE");
            int setEnd = from > 0 ? from : where > 0 ? where : t.Count;
            var target = t.GetRange(1, set - 1);
            string targetName = Text(target).ToLowerInvariant();
            var sets = Split(t, set + 1, setEnd).Select(r =>
            {
                int eq = r.a; while (eq < r.b && !t[eq].Op("=")) eq++;
                Empty(t, eq + 1, r.b);
                return tr.Emit(new List<Tok> { t[eq - 1] }, 0, 1) + " = " + tr.Emit(t, eq + 1, r.b);
            });
            string table = tr.Emit(target, 0, target.Count), alias = null;
            var conds = new List<string>();
            string fromSql = null;
            if (from > 0)
            {
                int fEnd = where > 0 ? where : t.Count;
                int i = from + 1;
                var first = NameAt(t, ref i);
                string fa = null;
                if (i < fEnd && t[i].Is("AS")) i++;
                if (i < fEnd && t[i].IsName && !t[i].IsAny("INNER", "JOIN", "LEFT", "RIGHT", "FULL", "CROSS", "WHERE")) fa = t[i++].Text;
                bool same = Text(first).ToLowerInvariant() == targetName || (fa != null && fa.ToLowerInvariant() == targetName);
                if (same)
                {
                    table = tr.Emit(first, 0, first.Count);
                    if (fa != null) alias = Tr.Id(fa);
                    var refs = new List<string>();
                    int j = i;
                    while (j < fEnd)
                    {
                        if (t[j].Op(",")) { int k = j + 1; int d = 0; while (k < fEnd && !(d == 0 && (t[k].Op(",") || t[k].IsAny("JOIN", "INNER")))) { if (t[k].Op("(")) d++; if (t[k].Op(")")) d--; k++; } refs.Add(tr.Emit(t, j + 1, k)); j = k; continue; }
                        if (t[j].Is("INNER")) j++;
                        // Only comma-listed and INNER JOIN tables are folded into the UPDATE. A
                        // LEFT, RIGHT or FULL JOIN after a FROM that repeats the target gives
                        // error 102, while SQL Server accepts them.
                        if (!t[j].Is("JOIN")) throw new Fail(102, "This UPDATE ... FROM form is not available in the SQL Server stand-in.");
                        int on = Find(t, j, "ON");
                        int next = on + 1, dd = 0;
                        while (next < fEnd && !(dd == 0 && (t[next].IsAny("JOIN", "INNER", "LEFT") || t[next].Op(",")))) { if (t[next].Op("(")) dd++; if (t[next].Op(")")) dd--; next++; }
                        refs.Add(tr.Emit(t, j + 1, on));
                        conds.Add("(" + tr.Emit(t, on + 1, next) + ")");
                        j = next;
                    }
                    if (refs.Count > 0) fromSql = string.Join(", ", refs);
                }
                else fromSql = tr.Emit(t, from + 1, fEnd);
            }
            if (where > 0) conds.Add("(" + tr.Emit(t, where + 1, t.Count) + ")");
            return "UPDATE " + table + (alias != null ? " AS " + alias : "") + " SET " + string.Join(", ", sets)
                + (fromSql != null ? " FROM " + fromSql : "") + (conds.Count > 0 ? " WHERE " + string.Join(" AND ", conds) : "");
        }

        /// <summary>DELETE [FROM] t [FROM t JOIN ..] WHERE ..</summary>
        string Delete(List<Tok> t, Tr tr)
        {
            t = Tr.Pre(t);
            int i = 1;
            if (t[i].Is("FROM")) i++;
            int st = i;
            var target = NameAt(t, ref i);
            int from = Find(t, i, "FROM"), where = Find(t, i, "WHERE");
            if (from < 0) return "DELETE FROM " + tr.Emit(t, st, t.Count);
            int fEnd = where > 0 ? where : t.Count;
            return "DELETE FROM " + tr.Emit(target, 0, target.Count) + " USING " + tr.Emit(t, from + 1, fEnd)
                + (where > 0 ? " WHERE " + tr.Emit(t, where + 1, t.Count) : "");
        }
    }
}
