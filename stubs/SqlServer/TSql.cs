// Stand-in for Microsoft SQL Server: the T-SQL side of stubs/SqlServer. A tokenizer, a parser of
// batches into statements (IF/WHILE/BEGIN..END blocks), and token rewrites into PostgreSQL SQL
// where T-SQL differs. It is not a second SQL engine: PostgreSQL plans and runs every statement.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Lex turns a batch's text into tokens, Parser groups those tokens into a tree of simple
    /// statements, blocks, IF, WHILE and TRY nodes, and Tr renders one statement's tokens as
    /// PostgreSQL text; Tr.Pre runs on the tokens before Tr.Emit does.
    /// </summary>
    enum K { Word, Ident, Str, Num, Bin, Var, Op }

    sealed class Tok
    {
        public K Kind; public string Text; public bool Uni, AsText;
        public Tok(K k, string t) { Kind = k; Text = t; }
        public bool Is(string w) => Kind == K.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
        public bool IsAny(params string[] ws) => Kind == K.Word && ws.Any(x => string.Equals(Text, x, StringComparison.OrdinalIgnoreCase));
        public bool Op(string o) => Kind == K.Op && Text == o;
        public bool IsName => Kind == K.Word || Kind == K.Ident;
        public override string ToString() => Kind == K.Ident ? "[" + Text + "]" : Kind == K.Str ? "'" + Text + "'" : Text;
    }

    sealed class SessionError : Exception
    {
        public int Number;
        public SessionError(int number, string message) : base(message) { Number = number; }
    }

    static class Lexer
    {
        static bool IdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                char d = i + 1 < n ? s[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && d == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && d == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                if ((c == 'N' || c == 'n') && d == '\'') { i++; var t = Quoted(s, ref i, '\'', '\'', K.Str); t.Uni = true; r.Add(t); continue; }
                if (c == '\'') { r.Add(Quoted(s, ref i, '\'', '\'', K.Str)); continue; }
                if (c == '[') { r.Add(Quoted(s, ref i, '[', ']', K.Ident)); continue; }
                // Double quotes always delimit identifiers here, as under SQL Server's default
                // QUOTED_IDENTIFIER ON; Lex takes only the text, so no SET option can make them
                // string quotes.
                if (c == '"') { r.Add(Quoted(s, ref i, '"', '"', K.Ident)); continue; }
                if (c == '0' && (d == 'x' || d == 'X'))
                {
                    int st = i; i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(K.Bin, s.Substring(st + 2, i - st - 2))); continue;
                }
                if (char.IsDigit(c) || (c == '.' && char.IsDigit(d)))
                {
                    int st = i;
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(K.Num, s.Substring(st, i - st))); continue;
                }
                if (c == '@')
                {
                    int st = i; i++;
                    while (i < n && IdChar(s[i])) i++;
                    r.Add(new Tok(K.Var, s.Substring(st, i - st))); continue;
                }
                if (IdChar(c))
                {
                    int st = i;
                    while (i < n && IdChar(s[i])) i++;
                    r.Add(new Tok(K.Word, s.Substring(st, i - st))); continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                // Unlike SQL Server, %= and ^= are not single operators here; each lexes as two
                // separate operator tokens.
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "|=" || two == "&=")
                { r.Add(new Tok(K.Op, two)); i += 2; continue; }
                r.Add(new Tok(K.Op, c.ToString())); i++;
            }
            return r;
        }

        static Tok Quoted(string s, ref int i, char open, char close, K kind)
        {
            var sb = new StringBuilder();
            i++;
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return new Tok(kind, sb.ToString());
                }
                sb.Append(s[i++]);
            }
            throw new SessionError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
        }
    }

    abstract class Node { }
    sealed class Simple : Node { public List<Tok> T; }
    sealed class Block : Node { public List<Node> Body = new List<Node>(); }
    sealed class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }
    sealed class WhileNode : Node { public List<Tok> Cond; public Node Body; }
    sealed class TryNode : Node { public Block Try, Catch; }

    /// <summary>Splits a batch into statements; T-SQL needs no semicolons between them.</summary>
    sealed class Parser
    {
        static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "WHILE", "BEGIN", "PRINT", "RETURN", "USE",
            "KILL", "BACKUP", "RESTORE", "OPEN", "CLOSE", "DEALLOCATE", "FETCH", "TRUNCATE", "BREAK", "CONTINUE",
            "RAISERROR", "THROW", "COMMIT", "ROLLBACK", "SAVE", "GRANT", "REVOKE", "DENY", "DBCC", "GOTO", "WAITFOR",
            "MERGE", "CREATE", "ALTER", "DROP", "EXEC", "EXECUTE", "WITH", "RECONFIGURE"
        };
        readonly List<Tok> t; int p;
        public Parser(List<Tok> toks) { t = toks; }

        public List<Node> Batch()
        {
            var list = new List<Node>();
            while (p < t.Count)
            {
                if (t[p].Op(";")) { p++; continue; }
                if (t[p].IsAny("END", "ELSE")) throw new SessionError(156, "Incorrect syntax near the keyword '" + t[p].Text + "'.");
                list.Add(Stmt());
            }
            return list;
        }

        Tok At(int i) => p + i < t.Count ? t[p + i] : null;

        Node Stmt()
        {
            while (p < t.Count && t[p].Op(";")) p++;
            if (p >= t.Count) return new Block();
            var a = t[p];
            if (a.Is("BEGIN"))
            {
                var b = At(1);
                if (b != null && b.Is("TRY"))
                {
                    p += 2;
                    var tn = new TryNode { Try = Until("TRY") };
                    // When END TRY is not followed by BEGIN CATCH, this stub supplies an empty
                    // CATCH block, so errors in the TRY are swallowed; SQL Server rejects a TRY
                    // block that has no CATCH block right after it.
                    if (At(0) != null && At(0).Is("BEGIN") && At(1) != null && At(1).Is("CATCH")) { p += 2; tn.Catch = Until("CATCH"); }
                    else tn.Catch = new Block();
                    return tn;
                }
                if (b == null || !b.IsAny("TRAN", "TRANSACTION", "DISTRIBUTED"))
                {
                    p++;
                    return Until(null);
                }
            }
            if (a.Is("IF"))
            {
                p++;
                var n = new IfNode { Cond = Cond() };
                n.Then = Stmt();
                int save = p;
                while (p < t.Count && t[p].Op(";")) p++;
                if (p < t.Count && t[p].Is("ELSE")) { p++; n.Else = Stmt(); } else p = save;
                return n;
            }
            if (a.Is("WHILE"))
            {
                p++;
                var n = new WhileNode { Cond = Cond() };
                n.Body = Stmt();
                return n;
            }
            return SimpleStmt();
        }

        Block Until(string suffix)
        {
            var b = new Block();
            while (p < t.Count)
            {
                if (t[p].Op(";")) { p++; continue; }
                if (t[p].Is("END"))
                {
                    p++;
                    // The TRY or CATCH word after END is optional here, so a plain END also closes
                    // a TRY or CATCH block, which SQL Server rejects as a syntax error.
                    if (suffix != null && p < t.Count && t[p].Is(suffix)) p++;
                    return b;
                }
                b.Body.Add(Stmt());
            }
            throw new SessionError(102, "Incorrect syntax near 'END': BEGIN has no END.");
        }

        List<Tok> Cond()
        {
            var r = new List<Tok>();
            int depth = 0;
            while (p < t.Count)
            {
                var k = t[p];
                if (depth == 0 && r.Count > 0 && k.Kind == K.Word && Starts.Contains(k.Text) && !(k.Is("WITH") && !Cte(p))) break;
                if (k.Op("(")) depth++;
                if (k.Op(")")) depth--;
                r.Add(k); p++;
            }
            return r;
        }

        /// <summary>WITH at index i starts a common table expression: WITH name [(cols)] AS (</summary>
        bool Cte(int i)
        {
            if (i + 2 >= t.Count || !t[i + 1].IsName) return false;
            int j = i + 2;
            if (t[j].Op("(")) { int d = 0; for (; j < t.Count; j++) { if (t[j].Op("(")) d++; if (t[j].Op(")") && --d == 0) break; } j++; }
            return j + 1 < t.Count && t[j].Is("AS") && t[j + 1].Op("(");
        }

        Simple SimpleStmt()
        {
            var r = new List<Tok>();
            var first = t[p];
            if (first.Is("CREATE") || first.Is("ALTER"))
            {
                int k = p + 1;
                if (k < t.Count && t[k].Is("OR")) k += 2;
                if (k < t.Count && t[k].IsAny("FUNCTION", "PROCEDURE", "PROC", "TRIGGER", "VIEW"))
                {
                    // The routine or view takes every remaining token of the batch, but nothing
                    // checks that it is the batch's first statement, where SQL Server raises an
                    // error.
                    r.AddRange(t.Skip(p)); p = t.Count;
                    return new Simple { T = r };
                }
            }
            int depth = 0, cases = 0;
            bool source = false, main = false, setSeen = false;
            while (p < t.Count)
            {
                var k = t[p];
                if (depth == 0 && r.Count > 0)
                {
                    if (k.Op(";")) { p++; break; }
                    if (cases == 0 && k.IsAny("END", "ELSE")) break;
                    if (k.Kind == K.Word && Starts.Contains(k.Text) && Splits(r, k, source, main, setSeen)) break;
                    if (r[0].Is("INSERT") && k.IsAny("VALUES", "SELECT", "EXEC", "EXECUTE", "DEFAULT")) source = true;
                    if (r[0].Is("WITH") && k.IsAny("SELECT", "INSERT", "UPDATE", "DELETE")) main = true;
                    if (r[0].Is("UPDATE") && k.Is("SET")) setSeen = true;
                }
                if (k.Op("(")) depth++;
                else if (k.Op(")")) depth--;
                else if (k.Is("CASE")) cases++;
                else if (k.Is("END") && cases > 0) cases--;
                r.Add(k); p++;
            }
            return new Simple { T = r };
        }

        bool Splits(List<Tok> cur, Tok k, bool source, bool main, bool setSeen)
        {
            var prev = cur[cur.Count - 1];
            var head = cur[0];
            string w = k.Text.ToUpperInvariant();
            switch (w)
            {
                case "SELECT":
                    if (prev.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT", "FOR", "AS") || prev.Op("(")) return false;
                    if (head.Is("INSERT") && !source) return false;
                    if (head.Is("WITH") && !main) return false;
                    return true;
                case "INSERT": case "UPDATE": case "DELETE":
                    if (prev.Is("ON") || prev.Is("FOR") || prev.Op(",")) return false;
                    if (head.Is("WITH") && !main) return false;
                    if (head.IsAny("GRANT", "REVOKE", "DENY")) return false;
                    return true;
                case "SET":
                    if (head.Is("UPDATE") && !setSeen) return false;
                    if (prev.IsAny("DELETE", "UPDATE") || head.Is("ALTER")) return false;
                    return true;
                case "EXEC": case "EXECUTE":
                    if (head.Is("INSERT") && !source) return false;
                    if (head.IsAny("GRANT", "REVOKE", "DENY")) return false;
                    return true;
                case "ALTER": case "DROP":
                    return !head.Is("ALTER");
                case "WITH":
                    return Cte(p);
                case "SAVE":
                    return p + 1 < t.Count && t[p + 1].IsAny("TRAN", "TRANSACTION");
                case "CREATE":
                    return !head.IsAny("GRANT", "REVOKE", "DENY");
                case "OPEN": case "CLOSE":
                    return !head.Is("BACKUP");
                case "ROLLBACK":
                    return !prev.Is("WITH") && !head.IsAny("GRANT", "REVOKE", "DENY");   // ALTER DATABASE .. WITH ROLLBACK IMMEDIATE
                default:
                    return !head.IsAny("GRANT", "REVOKE", "DENY");
            }
        }
    }

    /// <summary>Rewrites one statement's tokens into PostgreSQL SQL.</summary>
    sealed class Tr
    {
        public string Db = "";
        public Func<string, string> Var = v => throw new SessionError(137, "Must declare the scalar variable \"" + v + "\".");
        public Func<string, string> SysVar = v => null;
        public readonly HashSet<string> OtherDbs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, string> Aliases = new Dictionary<string, string>();
        public readonly Dictionary<string, string> Words = new Dictionary<string, string>();
        /// <summary>Tables a SELECT reads WITH (UPDLOCK) or (HOLDLOCK): in a transaction the session locks them first.</summary>
        public readonly List<string> Locks = new List<string>();

        static readonly HashSet<string> PgReserved = new HashSet<string>(("all analyse analyze and any array as asc asymmetric both case cast check collate column " +
            "constraint create current_catalog current_date current_role current_time current_timestamp current_user default deferrable desc " +
            "distinct do else end except false fetch for foreign from grant group having in initially intersect into lateral leading limit " +
            "localtime localtimestamp not null offset on only or order placing primary references returning select session_user some " +
            "symmetric table then to trailing true union unique user using variadic when where window with authorization binary collation " +
            "concurrently cross current_schema freeze full ilike inner is isnull join left natural notnull outer overlaps right similar " +
            "tablesample verbose").Split(' '));
        static readonly HashSet<string> PgOnly = new HashSet<string>("limit offset analyse analyze array asymmetric both do ilike lateral leading localtime localtimestamp only placing returning similar symmetric trailing variadic window verbose freeze concurrently notnull tablesample".Split(' '));
        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "READUNCOMMITTED", "READCOMMITTED", "READCOMMITTEDLOCK", "REPEATABLEREAD",
          "SERIALIZABLE", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "NOEXPAND", "INDEX", "FORCESEEK", "FASTFIRSTROW" };

        public static string Id(string name)
        {
            string l = name.ToLowerInvariant();
            bool plain = l.Length > 0 && (char.IsLetter(l[0]) || l[0] == '_') && l.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '$') && l.All(c => c < 128);
            return plain && !PgReserved.Contains(l) ? l : "\"" + l.Replace("\"", "\"\"") + "\"";
        }

        public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        string Word(Tok k)
        {
            string l = k.Text.ToLowerInvariant();
            if (!Words.ContainsKey(l)) Words[l] = k.Text;
            if (k.Kind == K.Ident) return Id(k.Text);
            if (PgOnly.Contains(l) || l.StartsWith("#") || l.Contains('@') || l.Any(c => c >= 128)) return "\"" + l.Replace("\"", "\"\"") + "\"";
            return l;
        }

        // ---------------- pre-pass: TOP, APPLY, table hints, COLLATE, OPTION ----------------

        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")") && --d == 0) return i;
            }
            throw new SessionError(102, "Incorrect syntax: a '(' has no ')'.");
        }

        public static List<Tok> Pre(List<Tok> src)
        {
            var t = new List<Tok>(src);
            for (int i = 0; i < t.Count; i++)
            {
                // COLLATE and its collation name are dropped, so comparisons use the column's own
                // PostgreSQL behaviour rather than the named collation.
                if (t[i].Is("COLLATE") && i + 1 < t.Count) { t.RemoveRange(i, 2); i--; continue; }
                if (t[i].Is("OPTION") && i + 1 < t.Count && t[i + 1].Op("(")) { t.RemoveRange(i, Close(t, i + 1) - i + 1); i--; continue; }
                // Table hints are removed without effect, so NOLOCK gives no dirty reads and
                // TABLOCK takes no table lock; only UPDLOCK and HOLDLOCK leave a trace, through
                // Locked adding to Locks.
                if (t[i].Is("WITH") && i + 2 < t.Count && t[i + 1].Op("(") && t[i + 2].Kind == K.Word && Hints.Contains(t[i + 2].Text))
                { t.RemoveRange(i, Close(t, i + 1) - i + 1); i--; continue; }
                if (t[i].Op("(") && i > 0 && t[i - 1].IsName && i + 2 < t.Count && t[i + 1].Kind == K.Word && Hints.Contains(t[i + 1].Text) && t[i + 2].Op(")"))
                { t.RemoveRange(i, 3); i--; continue; }
                if (t[i].IsAny("OUTER", "CROSS") && i + 1 < t.Count && t[i + 1].Is("APPLY"))
                {
                    bool outer = t[i].Is("OUTER");
                    t[i] = new Tok(K.Word, outer ? "LEFT" : "CROSS");
                    t[i + 1] = new Tok(K.Word, "JOIN");
                    t.Insert(i + 2, new Tok(K.Op, "LATERAL"));
                    int j = i + 3;
                    if (j < t.Count && t[j].Op("(")) j = Close(t, j) + 1;
                    else while (j + 1 < t.Count && t[j + 1].Op(".")) j += 2;
                    if (j < t.Count && t[j].Is("AS")) j++;
                    if (j < t.Count && t[j].IsName && !t[j].IsAny("WHERE", "ON", "JOIN", "LEFT", "INNER", "OUTER", "CROSS", "ORDER", "GROUP")) j++;
                    if (outer) { t.Insert(j, new Tok(K.Word, "ON")); t.Insert(j + 1, new Tok(K.Op, "TRUE")); }
                }
            }
            for (int s = t.Count - 1; s >= 0; s--)
            {
                if (!t[s].Is("SELECT")) continue;
                int j = s + 1;
                if (j < t.Count && t[j].IsAny("DISTINCT", "ALL")) j++;
                if (j >= t.Count || !t[j].Is("TOP")) continue;
                List<Tok> lim; int end;
                if (t[j + 1].Op("(")) { int c = Close(t, j + 1); lim = t.GetRange(j + 1, c - j); end = c + 1; }
                else { lim = new List<Tok> { t[j + 1] }; end = j + 2; }
                // TOP n PERCENT is removed with no LIMIT added, so the query returns every row
                // instead of the requested share.
                bool percent = end < t.Count && t[end].Is("PERCENT");
                if (percent) end++;
                // WITH TIES is dropped and only a plain LIMIT remains, so rows tied with the last
                // one are cut off, unlike SQL Server.
                if (end + 1 < t.Count && t[end].Is("WITH") && t[end + 1].Is("TIES")) end += 2;
                t.RemoveRange(j, end - j);
                if (percent) continue;
                int k = j, d = 0;
                for (; k < t.Count; k++)
                {
                    if (t[k].Op("(")) d++;
                    else if (t[k].Op(")")) { if (d == 0) break; d--; }
                    else if (d == 0 && t[k].IsAny("UNION", "EXCEPT", "INTERSECT", "FOR")) break;
                }
                t.Insert(k, new Tok(K.Op, "LIMIT"));
                t.InsertRange(k + 1, lim);
            }
            return t;
        }

        // ---------------- expressions ----------------

        public string Sql(List<Tok> toks) { Locked(toks); return Emit(Pre(toks), 0, toks.Count == 0 ? 0 : -1); }

        void Locked(List<Tok> t)
        {
            for (int i = 1; i + 2 < t.Count; i++)
            {
                if (!t[i].Is("WITH") || !t[i + 1].Op("(") || t[i + 2].Kind != K.Word || !Hints.Contains(t[i + 2].Text)) continue;
                if (!t.GetRange(i + 2, Close(t, i + 1) - i - 2).Any(k => k.IsAny("UPDLOCK", "HOLDLOCK"))) continue;
                int s = i - 1;
                while (s > 0 && !t[s - 1].IsAny("FROM", "JOIN") && !t[s - 1].Op(",")) s--;
                int e = s + 1;
                while (e < i && (t[e].Op(".") || t[e - 1].Op("."))) e++;
                string name = Emit(t, s, e);
                if (!Locks.Contains(name)) Locks.Add(name);
            }
        }

        public string Emit(List<Tok> t, int a, int b)
        {
            if (b < 0) b = t.Count;
            var o = new List<string>();
            int i = a;
            while (i < b)
            {
                var k = t[i];
                switch (k.Kind)
                {
                    case K.Str:
                        o.Add(i > a && t[i - 1].Is("AS") ? Alias(k) : Lit(k.Text) + (k.AsText ? "::text" : "")); i++; continue;
                    case K.Num: o.Add(k.Text); i++; continue;
                    case K.Bin: o.Add("'\\x" + k.Text + "'::bytea"); i++; continue;
                    case K.Var: o.Add(k.Text.StartsWith("@@") ? (SysVar(k.Text.ToUpperInvariant()) ?? throw new SessionError(137, "The variable " + k.Text + " is not available in the SQL Server stand-in.")) : Var(k.Text)); i++; continue;
                    case K.Op:
                        o.Add(k.Text == "!<" ? ">=" : k.Text == "!>" ? "<=" : k.Text == "^" ? "#" : k.Text); i++; continue;
                }
                if (k.Kind == K.Word && i + 1 < b && t[i + 1].Op("(") && !(i > a && t[i - 1].Op(".")))
                {
                    string f = Function(t, ref i, b);
                    if (f != null) { o.Add(f); continue; }
                }
                if (k.Is("CURRENT_TIMESTAMP")) { o.Add("getdate()"); i++; continue; }
                if (i > a && t[i - 1].Is("AS") && k.IsName) { o.Add(Alias(k)); i++; continue; }
                // a dotted name: db.schema.object, schema.object, alias.column
                var parts = new List<Tok> { k };
                int j = i + 1;
                while (j < b && t[j].Op("."))
                {
                    if (j + 1 < b && t[j + 1].Op(".")) { parts.Add(new Tok(K.Ident, "")); j++; continue; }
                    if (j + 1 < b && (t[j + 1].IsName || t[j + 1].Op("*"))) { parts.Add(t[j + 1]); j += 2; continue; }
                    break;
                }
                o.Add(parts.Count == 1 ? Word(k) : Chain(parts));
                i = j;
            }
            var sb = new StringBuilder();
            for (int x = 0; x < o.Count; x++)
            {
                if (x > 0 && o[x] != "," && o[x] != ")" && o[x - 1] != "(") sb.Append(' ');
                sb.Append(o[x]);
            }
            return sb.ToString();
        }

        string Alias(Tok k)
        {
            string l = k.Text.ToLowerInvariant();
            Aliases[l] = k.Text;
            return Id(k.Text);
        }

        public string Chain(List<Tok> parts)
        {
            var p = parts.Select(x => x.Text).ToList();
            foreach (var x in parts) if (x.IsName && x.Text != "") { var l = x.Text.ToLowerInvariant(); if (!Words.ContainsKey(l)) Words[l] = x.Text; }
            bool Schema(string s) => s == "" || s.Equals("dbo", StringComparison.OrdinalIgnoreCase) || s.Equals("sys", StringComparison.OrdinalIgnoreCase) || s.Equals("information_schema", StringComparison.OrdinalIgnoreCase);
            if ((p.Count == 3 && Schema(p[1])) || p.Count == 4)
            {
                string db = p[0].ToLowerInvariant();
                p.RemoveAt(0);
                if (db == "master") p[0] = "sys";
                else if (db == "tempdb")
                {
                    if (p[1].StartsWith("#")) p.RemoveAt(0);
                    else { p[0] = "sys"; if (p[1].Equals("tables", StringComparison.OrdinalIgnoreCase)) p[1] = "temp_tables"; }
                }
                else if (db != Db.ToLowerInvariant()) OtherDbs.Add(parts[0].Text);
            }
            if (p.Count >= 2)
            {
                string s = p[0].ToLowerInvariant();
                if (s == "dbo" || s == "") p.RemoveAt(0);
                else if (s == "information_schema") { p.RemoveAt(0); p[0] = "information_schema_" + p[0].ToLowerInvariant(); p.Insert(0, "sys"); }
            }
            return string.Join(".", p.Select(x => x == "*" ? "*" : Id(x)));
        }

        static List<(int a, int b)> Args(List<Tok> t, int open, int close)
        {
            var r = new List<(int, int)>();
            int d = 0, st = open + 1;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")")) d--;
                else if (d == 0 && t[i].Op(",")) { r.Add((st, i)); st = i + 1; }
            }
            if (close > open + 1) r.Add((st, close));
            return r;
        }

        static string Part(List<Tok> t, (int a, int b) r) => Lit(t[r.a].Text.ToLowerInvariant());

        /// <summary>Special functions; null leaves the word to the plain path.</summary>
        string Function(List<Tok> t, ref int i, int b)
        {
            string name = t[i].Text.ToUpperInvariant();
            int open = i + 1, close;
            switch (name)
            {
                case "CAST": case "TRY_CAST": case "CONVERT": case "TRY_CONVERT": case "DATEADD": case "DATEDIFF": case "DATEPART":
                case "DATENAME": case "YEAR": case "MONTH": case "DAY": case "IIF": case "CHAR": case "NCHAR": case "LOG": case "LOG10":
                case "ATN2": case "RAND": case "COUNT": case "COUNT_BIG": case "EOMONTH": case "ISNULL":
                    close = Close(t, open);
                    break;
                default:
                    return null;
            }
            var args = Args(t, open, close);
            string A(int n) => Emit(t, args[n].a, args[n].b);
            string r;
            switch (name)
            {
                case "CAST": case "TRY_CAST":
                    {
                        int asAt = -1, d = 0;
                        for (int x = open + 1; x < close; x++)
                        {
                            if (t[x].Op("(")) d++; else if (t[x].Op(")")) d--;
                            else if (d == 0 && t[x].Is("AS")) asAt = x;
                        }
                        if (asAt < 0) throw new SessionError(102, "Incorrect syntax near 'CAST'.");
                        r = Cast(Emit(t, open + 1, asAt), t.GetRange(asAt + 1, close - asAt - 1), null);
                        break;
                    }
                case "CONVERT": case "TRY_CONVERT":
                    r = Cast(A(1), t.GetRange(args[0].a, args[0].b - args[0].a), args.Count > 2 ? A(2) : null);
                    break;
                case "DATEADD": r = "dateadd(" + Part(t, args[0]) + ", " + A(1) + ", sys.dt(" + A(2) + "))"; break;
                case "DATEDIFF": r = "datediff(" + Part(t, args[0]) + ", sys.dt(" + A(1) + "), sys.dt(" + A(2) + "))"; break;
                case "DATEPART": r = "datepart(" + Part(t, args[0]) + ", sys.dt(" + A(1) + "))"; break;
                case "DATENAME":
                    {
                        string p = t[args[0].a].Text.ToLowerInvariant();
                        r = p == "month" || p == "mm" || p == "m" ? "to_char(sys.dt(" + A(1) + "), 'FMMonth')"
                          : p == "weekday" || p == "dw" ? "to_char(sys.dt(" + A(1) + "), 'FMDay')"
                          : "datepart(" + Part(t, args[0]) + ", sys.dt(" + A(1) + "))::text";
                        break;
                    }
                case "YEAR": case "MONTH": case "DAY": case "EOMONTH": r = name.ToLowerInvariant() + "(sys.dt(" + A(0) + "))"; break;
                case "IIF": r = "(CASE WHEN " + A(0) + " THEN " + A(1) + " ELSE " + A(2) + " END)"; break;
                // chr accepts any code point, while SQL Server's CHAR gives NULL outside 0 to 255.
                case "CHAR": case "NCHAR": r = "chr(" + A(0) + ")"; break;
                case "LOG": r = args.Count == 1 ? "ln(" + A(0) + ")" : "log(" + A(1) + ", " + A(0) + ")"; break;
                case "LOG10": r = "log(" + A(0) + ")"; break;
                case "ATN2": r = "atan2(" + A(0) + ", " + A(1) + ")"; break;
                // The argument is ignored, so RAND(seed) does not reseed and gives no repeatable
                // sequence, unlike SQL Server.
                case "RAND": r = "random()"; break;
                case "COUNT_BIG": r = "count(" + Emit(t, open + 1, close) + ")"; break;
                case "COUNT":
                    {
                        // SQL Server's COUNT is an int (PostgreSQL's a bigint); a window's OVER (..) goes inside the cast
                        int end = close + 1 < b && t[close + 1].Is("OVER") && close + 2 < b && t[close + 2].Op("(") ? Close(t, close + 2) : close;
                        r = "(count(" + Emit(t, open + 1, close) + ")" + (end > close ? " " + Emit(t, close + 1, end + 1) : "") + ")::integer";
                        close = end;
                        break;
                    }
                case "ISNULL": r = "sys.isnull(" + A(0) + ", " + A(1) + ")"; break;
                default: return null;
            }
            i = close + 1;
            return r;
        }

        /// <summary>The type name and its arguments: ([nvarchar](50)) gives ("nvarchar", "50").</summary>
        public static (string name, string args, int used) TypeOf(List<Tok> t, int at)
        {
            int i = at;
            string name = t[i].Text.ToLowerInvariant();
            i++;
            if (i + 1 < t.Count && t[i].Op(".") ) { name = t[i + 1].Text.ToLowerInvariant(); i += 2; }
            if (name == "double" && i < t.Count && t[i].Is("PRECISION")) { name = "float"; i++; }
            if ((name == "national" || name == "character" || name == "char") && i < t.Count && t[i].IsAny("VARYING", "CHAR", "CHARACTER"))
            { name = "nvarchar"; i++; if (i < t.Count && t[i].Is("VARYING")) i++; }
            string args = null;
            if (i < t.Count && t[i].Op("("))
            {
                int c = Close(t, i);
                args = string.Join("", t.GetRange(i + 1, c - i - 1).Select(x => x.Text)).ToLowerInvariant();
                i = c + 1;
            }
            return (name, args, i - at);
        }

        public static bool IsStringType(string n) => n is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "sysname" or "xml" or "sql_variant" or "nationalcharacter";

        /// <summary>PostgreSQL type for a T-SQL type in DDL.</summary>
        public static string PgType(string n, string args)
        {
            switch (n)
            {
                // The declared length is dropped for every string type, so an nvarchar(50) column
                // takes longer text instead of raising SQL Server's truncation error; citext
                // compares without regard to case.
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "sysname": case "sql_variant": return "citext";
                case "xml": case "hierarchyid": return "text";
                case "bit": return "boolean";
                // tinyint widens to smallint, so negative values and values above 255, which SQL
                // Server rejects, are stored.
                case "tinyint": case "smallint": return "smallint";
                case "int": case "integer": return "integer";
                case "bigint": return "bigint";
                case "numeric": case "decimal": case "dec": return "numeric(" + (args ?? "18,0") + ")";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "float": return args != null && int.TryParse(args, out var f) && f <= 24 ? "real" : "double precision";
                case "real": return "real";
                // timestamp(3) keeps whole milliseconds, while SQL Server rounds datetime to steps
                // of about 3 ms and smalldatetime to the minute.
                case "datetime": case "smalldatetime": return "timestamp(3)";
                case "datetime2": return "timestamp(" + (args ?? "6") + ")";
                case "datetimeoffset": return "timestamptz";
                case "date": return "date";
                case "time": return "time";
                case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": return "bytea";
                case "uniqueidentifier": return "uuid";
                default: return Id(n);
            }
        }

        string Cast(string e, List<Tok> type, string style)
        {
            var (n, args, _) = TypeOf(type, 0);
            switch (n)
            {
                case "int": case "integer": return "sys.tsql_int(" + e + ")::integer";
                case "smallint": case "tinyint": return "sys.tsql_int(" + e + ")::smallint";
                case "bigint": return "sys.tsql_int(" + e + ")";
                case "bit": return "(" + e + ")::boolean";
                case "datetime": case "smalldatetime": case "datetime2": case "date":
                    return (style != null ? "sys.to_datetime((" + e + ")::text, " + style + ")" : "sys.dt(" + e + ")") + (n == "date" ? "::date" : "::timestamp(3)");
            }
            if (IsStringType(n))
            {
                string s = "sys.convert_style(" + e + ", " + (style ?? "0") + ")";
                if (args != "max") s = "left(" + s + ", " + (args ?? "30") + ")";
                return s + "::citext";
            }
            return "(" + e + ")::" + PgType(n, args);
        }
    }
}
