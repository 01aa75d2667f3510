// Stand-in for Microsoft SQL Server: CREATE/ALTER/DROP of stubs/SqlServer. T-SQL types become
// PostgreSQL types (nvarchar -> citext, bit -> boolean, datetime -> timestamp(3), ...); the name a
// table, column or constraint was created with and its T-SQL type are kept as PostgreSQL comments
// ("Name|nvarchar(50)"), so results, sys.columns and INFORMATION_SCHEMA show them as SQL Server does.
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace SqlServerStandIn
{
    sealed partial class Session
    {
        static readonly string[] ConstraintStart = { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" };

        void Ddl(List<Tok> t, Scope sc)
        {
            var ps = new List<NpgsqlParameter>();
            var tr = NewTr(sc, ps);
            bool create = t[0].Is("CREATE"), alter = t[0].Is("ALTER");
            int i = 1;
            if (t[i].Is("OR") && t[i + 1].Is("ALTER")) { i += 2; alter = true; }
            string what = t[i].Text.ToUpperInvariant();
            var comments = new List<string>();
            string sql;
            if (what == "DATABASE")
            {
                if (create) { CreateDatabase(t[i + 1].Text); return; }
                if (t[0].Is("DROP")) { foreach (var (a, _) in Split(t, i + 1, t.Count)) DropDatabase(t[a].Text); return; }
                int set = i + 2;
                if (set + 1 < t.Count && t[set].Is("SET") && t[set + 1].IsAny("SINGLE_USER", "MULTI_USER"))
                {
                    UserAccess(t[i + 1].Is("CURRENT") ? Db : t[i + 1].Text, t[set + 1].Is("SINGLE_USER"), t, set + 2);
                    return;
                }
                // SQL Server also takes other ALTER DATABASE options, such as SET RECOVERY or
                // COLLATE; here each of them fails.
                throw new Fail(5069, "ALTER DATABASE (other than SET SINGLE_USER/MULTI_USER) has no meaning for the SQL Server stand-in on PostgreSQL.");
            }
            if (what == "TABLE" && create) sql = CreateTable(t, i + 1, tr, comments);
            else if (what == "TABLE" && alter) sql = AlterTable(t, i + 1, tr, comments);
            else if (create && (what == "INDEX" || what == "UNIQUE" || what == "CLUSTERED" || what == "NONCLUSTERED")) sql = CreateIndex(t, tr);
            else if (alter && what == "INDEX")
            {
                // ALTER INDEX ALL|ix ON t REBUILD|REORGANIZE: PostgreSQL rebuilds indexes with REINDEX
                int j = Find(t, i, "ON") + 1;
                var table = j > 0 ? NameAt(t, ref j) : null;
                if (table == null || j >= t.Count || !t[j].IsAny("REBUILD", "REORGANIZE"))
                    throw new Fail(102, "This ALTER INDEX is not available in the SQL Server stand-in on PostgreSQL (REBUILD and REORGANIZE are).");
                sql = t[i + 1].Is("ALL") ? "REINDEX TABLE " + tr.Chain(table) : "REINDEX INDEX " + Tr.Id(t[i + 1].Text);
            }
            else if ((create || alter) && what == "VIEW")
            {
                int j = i + 1;
                var name = NameAt(t, ref j);
                int asAt = Find(t, j, "AS");
                sql = (alter ? "CREATE OR REPLACE VIEW " : "CREATE VIEW ") + tr.Chain(name) + " AS " + tr.Sql(t.GetRange(asAt + 1, t.Count - asAt - 1));
                // PostgreSQL refuses CREATE OR REPLACE VIEW when the new query removes, renames or
                // retypes an existing column, which SQL Server's ALTER VIEW allows.
                comments.Add("COMMENT ON VIEW " + tr.Chain(name) + " IS " + Tr.Lit(Text(name)));
            }
            else if ((create || alter) && what == "FUNCTION") sql = Function(t, i + 1, alter, tr);
            else if (t[0].Is("DROP") && what == "INDEX")
            {
                // DROP INDEX ix ON t, or DROP INDEX t.ix
                int j = i + 1;
                if (t[j].Is("IF")) j += 2;
                var name = NameAt(t, ref j);
                // The table after ON is never read; PostgreSQL gets only the index name, which SQL
                // Server would scope to that table.
                sql = "DROP INDEX " + (t[i + 1].Is("IF") ? "IF EXISTS " : "") + Tr.Id(Text(name));
            }
            else if (t[0].Is("DROP") && (what == "TABLE" || what == "VIEW" || what == "FUNCTION"))
            {
                int j = i + 1;
                bool ifExists = t[j].Is("IF");
                if (ifExists) j += 2;
                var names = Split(t, j, t.Count).Select(r => tr.Emit(t, r.a, r.b));
                sql = "DROP " + what + (ifExists ? " IF EXISTS " : " ") + string.Join(", ", names);
            }
            else throw new Fail(102, t[0].Text.ToUpperInvariant() + " " + what + " is not available in the SQL Server stand-in on PostgreSQL.");
            if (sql == null) { Sink.Done(0, 0, 0); return; }
            Run(sql, ps, tr, 0xC6);
            if (comments.Count > 0) RunPlain(Conn(tr), comments);
        }

        /// <summary>CREATE TABLE name ( columns and constraints ) [ON [PRIMARY]] [TEXTIMAGE_ON ..]</summary>
        string CreateTable(List<Tok> t, int i, Tr tr, List<string> comments)
        {
            var name = NameAt(t, ref i);
            string table = tr.Chain(name);
            // A ## global temporary table also becomes a session-local TEMP table, so other
            // sessions cannot see it as they can in SQL Server.
            bool temp = Text(name).StartsWith("#");
            if (!t[i].Op("(")) throw new Fail(102, "Incorrect syntax near '" + t[i].Text + "'.");
            int close = Close(t, i);
            var items = new List<string>();
            comments.Add("COMMENT ON TABLE " + table + " IS " + Tr.Lit(Text(name)));
            foreach (var (a, b) in Split(t, i + 1, close))
                items.Add(t[a].IsAny(ConstraintStart) ? Constraint(t, a, b, tr, table, comments) : Column(t, a, b, tr, table, comments));
            return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + table + " (" + string.Join(", ", items) + ")";
        }

        string Column(List<Tok> t, int a, int b, Tr tr, string table, List<string> comments)
        {
            string col = Tr.Id(t[a].Text);
            if (a + 1 < b && t[a + 1].Is("AS")) throw new Fail(102, "Computed columns are not available in the SQL Server stand-in.");
            var (type, args, used) = Tr.TypeOf(t, a + 1);
            var o = new List<string> { col, Tr.PgType(type, args) };
            comments.Add("COMMENT ON COLUMN " + table + "." + col + " IS " + Tr.Lit(t[a].Text + "|" + type + (args != null ? "(" + args + ")" : "")));
            // Storage and sort words (CLUSTERED, SPARSE, ASC and the like), NOT FOR REPLICATION
            // and the COLLATE name are dropped below, so a column keeps its mapped type's
            // comparison whatever collation SQL Server would give it.
            for (int i = a + 1 + used; i < b; i++)
            {
                var k = t[i];
                if (k.Is("IDENTITY"))
                {
                    // In SQL Server an explicit value for an identity column needs SET
                    // IDENTITY_INSERT ON; BY DEFAULT lets any insert supply one.
                    o.Add("GENERATED BY DEFAULT AS IDENTITY");
                    if (i + 1 < b && t[i + 1].Op("("))
                    {
                        int c = Close(t, i + 1);
                        var ar = Split(t, i + 2, c);
                        if (ar.Count == 2) o.Add("(START WITH " + tr.Emit(t, ar[0].a, ar[0].b) + " INCREMENT BY " + tr.Emit(t, ar[1].a, ar[1].b) + ")");
                        i = c;
                    }
                }
                else if (k.Is("DEFAULT"))
                {
                    int e = i + 1;
                    if (t[e].Op("(")) e = Close(t, e) + 1;
                    else { e++; if (e < b && t[e].Op("(")) e = Close(t, e) + 1; }
                    o.Add("DEFAULT " + tr.Sql(t.GetRange(i + 1, e - i - 1)));
                    i = e - 1;
                }
                else if (k.Is("CONSTRAINT"))
                {
                    if (i + 2 < b && t[i + 2].IsAny("PRIMARY", "UNIQUE", "REFERENCES", "CHECK", "FOREIGN"))
                    {
                        o.Add("CONSTRAINT " + Tr.Id(t[i + 1].Text));
                        comments.Add("COMMENT ON CONSTRAINT " + Tr.Id(t[i + 1].Text) + " ON " + table + " IS " + Tr.Lit(t[i + 1].Text));
                    }
                    i++;
                }
                else if (k.IsAny("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "FILESTREAM", "ASC", "DESC")) { }
                else if (k.Is("COLLATE")) i++;
                else if (k.Is("NOT") && i + 2 < b && t[i + 1].Is("FOR") && t[i + 2].Is("REPLICATION")) i += 2;
                else if (k.IsAny("CHECK", "REFERENCES"))
                {
                    int e = i + 1;
                    while (e < b && !t[e].IsAny("NOT", "NULL", "DEFAULT", "CONSTRAINT", "PRIMARY", "UNIQUE", "IDENTITY")) { if (t[e].Op("(")) e = Close(t, e); e++; }
                    o.Add(tr.Sql(t.GetRange(i, e - i)));
                    i = e - 1;
                }
                else o.Add(tr.Emit(t, i, i + 1));
            }
            return string.Join(" ", o);
        }

        /// <summary>A table constraint without SQL Server's storage options.</summary>
        string Constraint(List<Tok> t, int a, int b, Tr tr, string table, List<string> comments)
        {
            var keep = new List<Tok>();
            int cols = 0;
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                if (k.Is("CONSTRAINT"))
                {
                    comments.Add("COMMENT ON CONSTRAINT " + Tr.Id(t[i + 1].Text) + " ON " + table + " IS " + Tr.Lit(t[i + 1].Text));
                    keep.Add(k); keep.Add(new Tok(K.Ident, t[i + 1].Text)); i++;
                    continue;
                }
                // Clustering, WITH index options and filegroup placement are dropped, so none of
                // the storage SQL Server would give the key is made.
                if (k.IsAny("CLUSTERED", "NONCLUSTERED")) continue;
                if (k.Is("WITH") && i + 1 < b && t[i + 1].Op("(")) { i = Close(t, i + 1); continue; }
                if (k.Is("ON") && i + 1 < b && !t[i + 1].IsAny("DELETE", "UPDATE")) { i++; continue; }
                if (k.Is("NOT") && i + 2 < b && t[i + 1].Is("FOR")) { i += 2; continue; }
                if (k.Op("(")) cols++;
                // ASC or DESC in the key's column list is dropped, so the index behind a primary
                // key or unique constraint is ascending.
                if (cols == 1 && k.IsAny("ASC", "DESC") && !keep.Any(x => x.IsAny("CHECK"))) continue;
                keep.Add(k);
            }
            return tr.Sql(keep);
        }

        string AlterTable(List<Tok> t, int i, Tr tr, List<string> comments)
        {
            var name = NameAt(t, ref i);
            string table = tr.Chain(name);
            if (t[i].Is("WITH") && t[i + 1].IsAny("CHECK", "NOCHECK")) i += 2;
            var actions = new List<string>();
            var k = t[i];
            if (k.IsAny("CHECK", "NOCHECK") && t[i + 1].Is("CONSTRAINT"))
            {
                // In SQL Server this re-enables the constraint and, with WITH CHECK, validates
                // existing rows; here no statement runs.
                if (k.Is("CHECK")) return null;   // constraints are always checked in PostgreSQL
                throw new Fail(102, "NOCHECK CONSTRAINT is not available in the SQL Server stand-in on PostgreSQL.");
            }
            if (k.Is("ADD"))
            {
                foreach (var (a, b) in Split(t, i + 1, t.Count))
                {
                    int s = a;
                    if (t[s].Is("CONSTRAINT") && s + 2 < b && t[s + 2].Is("DEFAULT"))
                    {
                        int f = Find(t, s, "FOR");
                        // The constraint name is not kept, so unlike SQL Server a later DROP
                        // CONSTRAINT with that name finds nothing.
                        actions.Add("ALTER COLUMN " + Tr.Id(t[f + 1].Text) + " SET DEFAULT " + tr.Sql(t.GetRange(s + 3, f - s - 3)));
                    }
                    else if (t[s].IsAny(ConstraintStart)) actions.Add("ADD " + Constraint(t, s, b, tr, table, comments));
                    else
                    {
                        if (t[s].Is("COLUMN")) s++;
                        actions.Add("ADD COLUMN " + Column(t, s, b, tr, table, comments));
                    }
                }
            }
            else if (k.Is("ALTER") && t[i + 1].Is("COLUMN"))
            {
                var colTok = t[i + 2];
                string col = Tr.Id(colTok.Text);
                var (type, args, used) = Tr.TypeOf(t, i + 3);
                string pg = Tr.PgType(type, args);
                // SQL Server makes a column nullable when ALTER COLUMN names neither NULL nor NOT
                // NULL; here the column keeps its nullability then.
                actions.Add("ALTER COLUMN " + col + " TYPE " + pg + " USING " + col + "::" + pg);
                int j = i + 3 + used;
                if (j < t.Count && t[j].Is("COLLATE")) j += 2;
                if (j < t.Count && t[j].Is("NULL")) actions.Add("ALTER COLUMN " + col + " DROP NOT NULL");
                if (j + 1 < t.Count && t[j].Is("NOT") && t[j + 1].Is("NULL")) actions.Add("ALTER COLUMN " + col + " SET NOT NULL");
                comments.Add("COMMENT ON COLUMN " + table + "." + col + " IS " + Tr.Lit(colTok.Text + "|" + type + (args != null ? "(" + args + ")" : "")));
            }
            else if (k.Is("DROP"))
            {
                int j = i + 1;
                string kind = "COLUMN";
                if (t[j].IsAny("COLUMN", "CONSTRAINT")) { kind = t[j].Text.ToUpperInvariant(); j++; }
                bool ifExists = t[j].Is("IF");
                if (ifExists) j += 2;
                foreach (var (a, _) in Split(t, j, t.Count))
                {
                    int s = a;
                    if (t[s].IsAny("COLUMN", "CONSTRAINT")) { kind = t[s].Text.ToUpperInvariant(); s++; }
                    actions.Add("DROP " + kind + (ifExists ? " IF EXISTS " : " ") + Tr.Id(t[s].Text));
                }
            }
            else return "ALTER TABLE " + table + " " + tr.Sql(t.GetRange(i, t.Count - i));
            return "ALTER TABLE " + table + " " + string.Join(", ", actions);
        }

        string CreateIndex(List<Tok> t, Tr tr)
        {
            var keep = new List<Tok>();
            int on = Find(t, 0, "ON");
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (k.IsAny("CLUSTERED", "NONCLUSTERED")) continue;
                if (k.Is("WITH") && i + 1 < t.Count && t[i + 1].Op("(")) { i = Close(t, i + 1); continue; }
                // The filegroup after the table's ON and every WITH option are dropped,
                // IGNORE_DUP_KEY among them, so a duplicate insert fails here instead of being
                // skipped with a warning.
                if (k.Is("ON") && i > on) { i++; continue; }
                keep.Add(k);
            }
            return tr.Sql(keep);
        }

        /// <summary>A T-SQL scalar function becomes a PL/pgSQL function; @names stay as "@name" variables.</summary>
        string Function(List<Tok> t, int i, bool replace, Tr tr)
        {
            var name = NameAt(t, ref i);
            var pl = new Tr { Db = Db, Var = v => Tr.Id(v), SysVar = tr.SysVar };
            var pars = new List<string>();
            if (t[i].Op("("))
            {
                int c = Close(t, i);
                foreach (var (a, b) in Split(t, i + 1, c))
                {
                    var (type, args, used) = Tr.TypeOf(t, a + 1 + (t[a + 1].Is("AS") ? 1 : 0));
                    int e = a + 1 + used + (t[a + 1].Is("AS") ? 1 : 0);
                    pars.Add(Tr.Id(t[a].Text) + " " + Tr.PgType(type, args) + (e < b && t[e].Op("=") ? " DEFAULT " + pl.Emit(t, e + 1, b) : ""));
                }
                i = c + 1;
            }
            if (!t[i].Is("RETURNS")) throw new Fail(102, "Incorrect syntax near '" + t[i].Text + "'.");
            var (rt, rargs, rused) = Tr.TypeOf(t, i + 1);
            if (rt == "table") throw new Fail(102, "Table-valued functions are not available in the SQL Server stand-in.");
            int asAt = Find(t, i, "AS");
            var body = new Parser(t.GetRange(asAt + 1, t.Count - asAt - 1)).Batch();
            var decls = new List<string>();
            string code = string.Join(" ", body.Select(n => Pl(n, pl, decls)));
            return (replace ? "CREATE OR REPLACE FUNCTION " : "CREATE FUNCTION ") + tr.Chain(name) + "(" + string.Join(", ", pars) + ") RETURNS "
                + Tr.PgType(rt, rargs) + " LANGUAGE plpgsql AS $tsql$ " + (decls.Count > 0 ? "DECLARE " + string.Join(" ", decls) + " " : "")
                + "BEGIN " + code + " END $tsql$";
        }

        string Pl(Node n, Tr tr, List<string> decls)
        {
            switch (n)
            {
                case Block b: return string.Join(" ", b.Body.Select(x => Pl(x, tr, decls)));
                case IfNode f: return "IF " + tr.Sql(f.Cond) + " THEN " + Pl(f.Then, tr, decls) + (f.Else != null ? " ELSE " + Pl(f.Else, tr, decls) : "") + " END IF;";
                case WhileNode w: return "WHILE " + tr.Sql(w.Cond) + " LOOP " + Pl(w.Body, tr, decls) + " END LOOP;";
                case TryNode: throw new Fail(102, "TRY/CATCH inside a function is not available in the SQL Server stand-in.");
            }
            var t = ((Simple)n).T;
            if (t[0].Is("DECLARE"))
            {
                var r = new List<string>();
                foreach (var (a, b) in Split(t, 1, t.Count))
                {
                    int s = a + 1 + (t[a + 1].Is("AS") ? 1 : 0);
                    var (type, args, used) = Tr.TypeOf(t, s);
                    decls.Add(Tr.Id(t[a].Text) + " " + Tr.PgType(type, args) + ";");
                    if (s + used < b && t[s + used].Op("=")) r.Add(Tr.Id(t[a].Text) + " := (" + tr.Emit(t, s + used + 1, b) + ");");
                }
                return string.Join(" ", r);
            }
            if (t[0].Is("SET") && t.Count > 2 && t[1].Kind == K.Var) return Tr.Id(t[1].Text) + " := (" + tr.Sql(t.GetRange(3, t.Count - 3)) + ");";
            if (t[0].Is("RETURN")) return "RETURN " + (t.Count > 1 ? tr.Sql(t.GetRange(1, t.Count - 1)) : "") + ";";
            if (t[0].Is("SELECT") && Assigns(t))
            {
                int i = 1;
                if (t[i].IsAny("DISTINCT", "ALL")) i++;
                if (t[i].Is("TOP")) i += t[i + 1].Op("(") ? Close(t, i + 1) - i + 1 : 2;
                int from = Find(t, i, "FROM");
                var q = t.GetRange(0, i);
                var into = new List<Tok> { new Tok(K.Word, "INTO") };
                foreach (var (a, b) in Split(t, i, from < 0 ? t.Count : from))
                {
                    if (q.Count > i) { q.Add(new Tok(K.Op, ",")); into.Add(new Tok(K.Op, ",")); }
                    q.AddRange(t.GetRange(a + 2, b - a - 2));
                    into.Add(t[a]);
                }
                q.AddRange(into);
                if (from >= 0) q.AddRange(t.GetRange(from, t.Count - from));
                return tr.Sql(q) + ";";
            }
            if (t[0].Is("UPDATE")) return Update(t, tr) + ";";
            if (t[0].Is("DELETE")) return Delete(t, tr) + ";";
            if (t[0].Is("INSERT")) return tr.Sql(Insert(t)) + ";";
            return tr.Sql(t) + ";";
        }
    }
}
