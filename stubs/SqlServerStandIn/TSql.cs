// SQL Server stand-in: rewrites the T-SQL that SQLite cannot parse into SQLite's dialect, token by
// token; everything else goes to SQLite as the job sent it. Each rewrite is named where it is made.
// What SQLite already reads ([bracketed] names, LEFT JOIN, CASE, IIF, UNION, ROW_NUMBER() OVER,
// CTEs, LIKE, SUBSTRING, REPLACE ...) is left alone; the SQL Server functions that SQLite lacks are
// registered in Functions.cs, and so is like(), which reads LIKE's patterns as SQL Server does ([0-9] classes).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    static class TSql
    {
        enum K { Space, Word, Quoted, Str, Num, Var, Punct, Raw }

        sealed class Tok
        {
            public K Kind; public string Text;
            public Tok(K kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) => Kind == K.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
            public bool Is(params string[] words) => words.Any(Is);
            public bool P(string punct) => Kind == K.Punct && Text == punct;
            public bool Name => Kind == K.Word || Kind == K.Quoted;
            public string Bare => Kind == K.Quoted ? Text.Substring(1, Math.Max(0, Text.Length - 2)) : Text;
            public void Drop() { Kind = K.Space; Text = ""; }
        }

        static readonly string[] TableHints = { "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "SERIALIZABLE", "REPEATABLEREAD" };
        static readonly string[] SetOptions = { "NOCOUNT", "ANSI_NULLS", "ANSI_PADDING", "ANSI_WARNINGS", "ANSI_NULL_DFLT_ON", "ARITHABORT", "CONCAT_NULL_YIELDS_NULL", "QUOTED_IDENTIFIER", "XACT_ABORT", "NUMERIC_ROUNDABORT", "FMTONLY", "NO_BROWSETABLE", "DATEFORMAT", "DATEFIRST", "LANGUAGE", "LOCK_TIMEOUT", "DEADLOCK_PRIORITY", "TEXTSIZE", "TRANSACTION" };
        static readonly string[] IsolationWords = { "ISOLATION", "LEVEL", "READ", "UNCOMMITTED", "COMMITTED", "REPEATABLE", "SERIALIZABLE", "SNAPSHOT" };

        /// <summary>The SQLite form of a T-SQL batch; databases gets the other databases it names (db.dbo.table).</summary>
        public static string Rewrite(string sql, string currentDb, out List<string> databases)
        {
            var t = Tokenize(sql);
            databases = new List<string>();
            Simple(t, currentDb, databases);
            Separate(t);
            for (int i = 0; i < t.Count; i++) ConvertAndCast(t, i);
            for (int i = 0; i < t.Count; i++) { Concatenation(t, i); SelectAlias(t, i); i = Top(t, i); OffsetFetch(t, i); i = SelectInto(t, i); Identity(t, i); UpdateFrom(t, i); UpdateSet(t, i); }
            return string.Concat(t.Select(x => x.Text));
        }

        static List<Tok> Tokenize(string s)
        {
            var t = new List<Tok>();
            int n = s.Length, i = 0;
            bool WordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c > 127;
            while (i < n)
            {
                char c = s[i], next = i + 1 < n ? s[i + 1] : '\0';
                int start = i;
                K kind;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; kind = K.Space; }
                else if (c == '-' && next == '-') { while (i < n && s[i] != '\n') i++; kind = K.Space; }
                else if (c == '/' && next == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; kind = K.Space; }
                else if (c == '\'' || (c == 'N' || c == 'n') && next == '\'')
                {
                    // N'…': SQLite has no national string literal; the N is dropped (SQLite's text is Unicode).
                    if (c != '\'') start = ++i;
                    for (i++; i < n; i++)
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i++; else { i++; break; } }
                    kind = K.Str;
                }
                else if (c == '"' || c == '[') { int e = s.IndexOf(c == '"' ? '"' : ']', i + 1); i = e < 0 ? n : e + 1; kind = K.Quoted; }
                else if (c == '#')
                {
                    // #temp / ##temp tables: '#' starts no name in SQLite; the name is quoted ("#temp").
                    while (i < n && (s[i] == '#' || WordChar(s[i]))) i++;
                    t.Add(new Tok(K.Quoted, "\"" + s.Substring(start, i - start) + "\""));
                    continue;
                }
                else if (c == '@') { i++; if (i < n && s[i] == '@') i++; while (i < n && WordChar(s[i])) i++; kind = K.Var; }
                else if (char.IsDigit(c) || c == '.' && char.IsDigit(next))
                {
                    while (i < n && (WordChar(s[i]) || s[i] == '.' || (s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E'))) i++;
                    kind = K.Num;
                }
                else if (WordChar(c)) { while (i < n && WordChar(s[i])) i++; kind = K.Word; }
                else
                {
                    string two = s.Substring(i, Math.Min(2, n - i));
                    i += two is "<>" or "<=" or ">=" or "!=" or "||" or "!<" or "!>" ? 2 : 1;
                    kind = K.Punct;
                }
                t.Add(new Tok(kind, s.Substring(start, i - start)));
            }
            return t;
        }

        static readonly Tok None = new Tok(K.Space, "");
        static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : None;
        static int Next(List<Tok> t, int i) { while (i < t.Count && t[i].Kind == K.Space) i++; return i; }
        static int Prev(List<Tok> t, int i) { while (i >= 0 && t[i].Kind == K.Space) i--; return i; }
        static void Drop(List<Tok> t, int from, int to) { for (int i = from; i <= to && i < t.Count; i++) t[i].Drop(); }
        static string Join(List<Tok> t, int from, int to) => string.Concat(t.Skip(from).Take(to - from + 1).Select(x => x.Text)).Trim();

        static int Close(List<Tok> t, int open)
        {
            for (int i = open, depth = 0; i < t.Count; i++)
                if (t[i].P("(")) depth++;
                else if (t[i].P(")") && --depth == 0) return i;
            return t.Count - 1;
        }

        static int Open(List<Tok> t, int close)
        {
            for (int i = close, depth = 0; i >= 0; i--)
                if (t[i].P(")")) depth++;
                else if (t[i].P("(") && --depth == 0) return i;
            return 0;
        }

        /// <summary>The index where the clause at i ends: a closing parenthesis, ';', a set operator or the end.</summary>
        static int ClauseEnd(List<Tok> t, int i)
        {
            for (int depth = 0; i < t.Count; i++)
                if (t[i].P("(")) depth++;
                else if (t[i].P(")") && depth-- == 0) break;
                else if (depth == 0 && (t[i].P(";") || t[i].Is("UNION", "EXCEPT", "INTERSECT"))) break;
            return i;
        }

        // Rewrites of single tokens and short runs.
        static void Simple(List<Tok> t, string currentDb, List<string> databases)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                int n = Next(t, i + 1);
                var next = At(t, n);
                // ISNULL(a, b): ISNULL is a postfix operator in SQLite; IFNULL is the same function.
                if (x.Is("ISNULL") && next.P("(")) x.Text = "IFNULL";
                // LEFT(s, n) / RIGHT(s, n): keywords in SQLite; quoted, they call the functions of Functions.cs.
                else if (x.Is("LEFT", "RIGHT") && next.P("(")) x.Text = "\"" + x.Text.ToUpperInvariant() + "\"";
                // @@IDENTITY / @@ROWCOUNT: SQLite has no @@ variables.
                else if (x.Kind == K.Var && x.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) x.Text = "SCOPE_IDENTITY()";
                else if (x.Kind == K.Var && x.Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) x.Text = "changes()";
                // CLUSTERED / NONCLUSTERED keys, ON [PRIMARY] / TEXTIMAGE_ON [PRIMARY] filegroups: no such thing in SQLite.
                else if (x.Is("CLUSTERED", "NONCLUSTERED")) x.Drop();
                else if ((x.Is("ON") || x.Is("TEXTIMAGE_ON")) && next.Name && next.Bare.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) Drop(t, i, n);
                // nvarchar(MAX) / varbinary(MAX): SQLite type lengths are numbers; the length is dropped.
                else if (x.P("(") && next.Is("MAX") && At(t, Next(t, n + 1)).P(")")) Drop(t, i, Next(t, n + 1));
                // TRUNCATE TABLE t: SQLite empties a table with DELETE FROM t.
                else if (x.Is("TRUNCATE") && next.Is("TABLE")) { x.Text = "DELETE"; next.Text = "FROM"; }
                // BEGIN/COMMIT/ROLLBACK TRAN: SQLite spells it TRANSACTION.
                else if (x.Is("TRAN") && At(t, Prev(t, i - 1)).Is("BEGIN", "COMMIT", "ROLLBACK")) x.Text = "TRANSACTION";
                // DATEADD(day, …) and the like: the date part is a bare word, which SQLite would take for a column.
                else if (x.Is("DATEADD", "DATEDIFF", "DATEPART") && next.P("(") && At(t, Next(t, n + 1)).Kind == K.Word)
                {
                    var part = At(t, Next(t, n + 1));
                    part.Kind = K.Str; part.Text = "'" + part.Text + "'";
                }
                // GETDATE() + n / GETDATE() - n: T-SQL adds n days; SQLite would add n to the year of the text.
                else if (x.Is("GETDATE") && next.P("(") && At(t, Next(t, n + 1)).P(")") && At(t, Next(t, Next(t, n + 1) + 1)).Text is "+" or "-")
                {
                    int op = Next(t, Next(t, n + 1) + 1), num = Next(t, op + 1);
                    bool negative = t[op].Text == "-";
                    if (At(t, num).P("-")) { negative = !negative; num = Next(t, num + 1); }
                    if (At(t, num).Kind != K.Num) continue;
                    string days = (negative ? "-" : "") + t[num].Text;
                    Drop(t, i, num);
                    t[i] = new Tok(K.Raw, $"DATEADD('day', {days}, GETDATE())");
                }
                // WITH (NOLOCK …) table hints and WITH (PAD_INDEX = …) index options: SQLite has neither.
                // A CTE is WITH name AS (…), so WITH directly before '(' is always one of these.
                else if (x.Is("WITH") && next.P("(")) Drop(t, i, Close(t, n));
                // (NOLOCK) written without WITH.
                else if (x.P("(") && next.Is(TableHints) && At(t, Next(t, n + 1)).P(")")) Drop(t, i, Next(t, n + 1));
                // SET NOCOUNT ON, SET ANSI_NULLS ON, SET TRANSACTION ISOLATION LEVEL … : session options SQLite has not.
                else if (x.Is("SET") && next.Is(SetOptions))
                {
                    int end = Next(t, n + 1);
                    if (next.Is("TRANSACTION")) for (end = n; At(t, Next(t, end + 1)).Is(IsolationWords);) end = Next(t, end + 1);
                    Drop(t, i, end);
                }
                // CREATE TABLE #temp: a temporary table in SQLite is CREATE TEMP TABLE.
                else if (x.Is("CREATE") && next.Is("TABLE") && t.Skip(n + 1).FirstOrDefault(k => k.Kind != K.Space && k.Kind != K.Raw)?.Text.StartsWith("\"#") == true)
                    t.Insert(n, new Tok(K.Raw, "TEMP "));
                // DELETE table WHERE …: T-SQL may leave out FROM, SQLite may not.
                else if (x.Is("DELETE") && next.Name && !next.Is("FROM") && !At(t, Prev(t, i - 1)).Is("ON", "FOR", "OF", "AFTER") && !At(t, Prev(t, i - 1)).P(","))
                    t.Insert(n, new Tok(K.Raw, "FROM "));
                // sys.objects, sys.databases …: SQLite would take sys for a database; the name becomes one, "sys.objects",
                // a catalogue view of Session.Open (the others stay unknown tables).
                else if (x.Is("sys") && next.P(".") && At(t, n + 1).Name)
                {
                    x.Kind = K.Quoted; x.Text = "\"sys." + t[n + 1].Bare + "\"";
                    Drop(t, n, n + 1);
                }
                // dbo.table: SQLite takes dbo for a database name; the schema is dropped. db.dbo.table and
                // db..table name another database: its file is attached as db (the current one needs no name).
                else if (x.Name && x.Bare.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(t, i + 1).P("."))
                {
                    Drop(t, i, i + 1);
                    if (At(t, i - 1).P(".") && At(t, i - 2).Name) Database(t, i - 2, currentDb, databases);
                }
                // schema.table after FROM, JOIN, UPDATE or INTO with another schema than dbo: dropped too.
                else if (x.Name && At(t, i + 1).P(".") && At(t, i + 2).Name && !At(t, i + 3).P(".") && At(t, Prev(t, i - 1)).Is("FROM", "JOIN", "UPDATE", "INTO"))
                {
                    Drop(t, i, i + 1);
                }
                else if (x.P(".") && At(t, i + 1).P(".") && At(t, i - 1).Name)
                {
                    t[i + 1].Drop();
                    Database(t, i - 1, currentDb, databases);
                }
            }
        }

        // T-SQL needs no ';' between statements, SQLite does: one is put where a statement keyword begins a
        // new statement (INSERT, UPDATE, DELETE, DROP, CREATE, ALTER, COMMIT, ROLLBACK, BEGIN TRAN,
        // and SELECT after an UPDATE/DELETE/…, after INSERT … VALUES or after a SELECT of the same statement).
        static void Separate(List<Tok> t)
        {
            string first = null;
            bool values = false, selected = false;
            for (int i = 0, depth = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.P("(")) depth++;
                else if (x.P(")")) depth--;
                else if (depth == 0 && x.P(";")) first = null;
                if (depth != 0 || x.Kind != K.Word) continue;
                var prev = At(t, Prev(t, i - 1));
                bool starts = first != null && !prev.P(",") && !prev.Is("ON", "FOR", "INSTEAD", "OF", "AFTER", "THEN", "AS") && (
                    x.Is("INSERT", "UPDATE", "DELETE", "DROP", "CREATE", "ALTER", "COMMIT", "ROLLBACK")
                    || x.Is("BEGIN") && At(t, Next(t, i + 1)).Is("TRAN", "TRANSACTION")
                    || x.Is("SELECT") && !prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT") && (values || selected || first != "INSERT" && first != "WITH"));
                if (starts) { t.Insert(i++, new Tok(K.Raw, ";")); first = null; }
                if (first == null) { first = x.Text.ToUpperInvariant(); values = selected = false; }
                values |= x.Is("VALUES");
                selected |= x.Is("SELECT");
            }
        }

        // IF condition statement [ELSE statement]: SQLite has no IF. The batch is split at its first IF: Session runs the
        // statements before it, tests the condition with a SELECT, runs the branch it chooses (one statement, or those of
        // a BEGIN … END block) and then the rest. IF after TABLE, INDEX … (CREATE TABLE IF NOT EXISTS) is SQLite's own.
        // Statements: the words that begin a T-SQL statement (and end a condition); a batch that begins with another
        // name calls that procedure (Session).
        public static readonly string[] Statements = { "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "WITH", "CREATE", "ALTER", "DROP", "TRUNCATE", "IF", "BEGIN", "COMMIT", "ROLLBACK", "SAVE", "SET", "DECLARE", "PRINT", "RETURN", "WHILE", "BREAK", "CONTINUE", "GOTO", "USE", "EXEC", "EXECUTE", "GRANT", "REVOKE", "DENY", "RAISERROR", "THROW", "WAITFOR", "OPEN", "CLOSE", "FETCH", "DEALLOCATE", "DBCC", "BACKUP", "RESTORE", "CHECKPOINT", "KILL" };

        public static bool If(string sql, out string before, out string test, out string then, out string otherwise, out string after)
        {
            var t = Tokenize(sql);
            Separate(t);
            before = test = then = otherwise = after = "";
            int @if = 0;
            for (int depth = 0; @if < t.Count && !(depth == 0 && IsIf(t, @if)); @if++) depth += t[@if].P("(") ? 1 : t[@if].P(")") ? -1 : 0;
            if (@if == t.Count) return false;
            int end = IfEnd(t, @if, out test, out then, out otherwise);
            before = Join(t, 0, @if - 1);
            after = Join(t, end, t.Count - 1);
            return true;
        }

        /// <summary>The index past the IF statement at i: its condition, branch and ELSE branch (or "").</summary>
        static int IfEnd(List<Tok> t, int i, out string test, out string then, out string otherwise)
        {
            int start = i + 1;
            for (int depth = 0; start < t.Count && !(depth == 0 && (t[start].Is(Statements) || t[start].Text == ";")); start++) depth += t[start].P("(") ? 1 : t[start].P(")") ? -1 : 0;
            test = Join(t, i + 1, start - 1);
            otherwise = "";
            int end = Branch(t, start, out then), e = Skip(t, end);
            return At(t, e).Is("ELSE") ? Branch(t, e + 1, out otherwise) : end;
        }

        static bool IsIf(List<Tok> t, int i) => t[i].Is("IF") && !At(t, Prev(t, i - 1)).Is("TABLE", "VIEW", "INDEX", "TRIGGER", "COLUMN", "CONSTRAINT", "PROCEDURE", "PROC", "FUNCTION");
        static bool IsBlock(List<Tok> t, int i) => t[i].Is("BEGIN") && !At(t, Next(t, i + 1)).Is("TRAN", "TRANSACTION", "DISTRIBUTED");
        static int Skip(List<Tok> t, int i) { while (i < t.Count && (t[i].Kind == K.Space || t[i].Text == ";")) i++; return i; }

        /// <summary>The branch at s: its text (a block's without BEGIN and END) and the index past it.</summary>
        static int Branch(List<Tok> t, int s, out string text)
        {
            s = Skip(t, s);
            if (s < t.Count && IsIf(t, s))
            {
                int end = IfEnd(t, s, out _, out _, out _);
                text = Join(t, s, end - 1);
                return end;
            }
            bool block = s < t.Count && IsBlock(t, s);
            int i = s, nest = 0;
            for (int depth = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.P("(")) depth++;
                else if (x.P(")")) depth--;
                else if (depth != 0) continue;
                else if (x.Is("CASE") || IsBlock(t, i)) nest++;
                else if (x.Is("END") && --nest == 0 && block) break;
                else if (!block && nest == 0 && i > s && (x.Text == ";" || x.Is("ELSE") || IsIf(t, i))) break;
            }
            text = block ? Join(t, s + 1, i - 1) : Join(t, s, i - 1);
            return block ? i + 1 : i;
        }

        // DECLARE @name type [= value], …: SQLite has no variables. A batch whose first DECLARE comes before its first IF
        // is split there: Session runs the statements before it, reads each value as its type with a SELECT (NULL where
        // none is given) and runs the rest with the variables bound as parameters. TABLE and CURSOR variables are left
        // for SQLite to refuse.
        public static bool Declare(string sql, out string before, out List<(string Name, string Type, string Value)> variables, out string after)
        {
            var t = Tokenize(sql);
            before = after = "";
            variables = new List<(string, string, string)>();
            int declare = 0;
            for (int depth = 0; declare < t.Count && !(depth == 0 && (t[declare].Is("DECLARE") || IsIf(t, declare))); declare++) depth += t[declare].P("(") ? 1 : t[declare].P(")") ? -1 : 0;
            if (declare == t.Count || !t[declare].Is("DECLARE")) return false;
            int end = declare + 1;
            for (int depth = 0, start = end; ; end++)
            {
                bool last = end == t.Count || depth == 0 && (t[end].Is(Statements) || t[end].Text == ";");
                if (!last && t[end].P("(")) depth++;
                else if (!last && t[end].P(")")) depth--;
                if (!last && !(depth == 0 && t[end].P(","))) continue;
                int name = Next(t, start), type = Next(t, name + 1), eq = type;
                if (At(t, type).Is("AS")) type = Next(t, type + 1);
                while (eq < end && !t[eq].P("=")) eq++;
                if (At(t, name).Kind != K.Var || At(t, type).Is("TABLE", "CURSOR")) return false;
                variables.Add((t[name].Text, Join(t, type, eq - 1), eq < end ? Join(t, eq + 1, end - 1) : "NULL"));
                if (last) break;
                start = end + 1;
            }
            before = Join(t, 0, declare - 1);
            after = Join(t, end, t.Count - 1);
            return true;
        }

        static void Database(List<Tok> t, int i, string currentDb, List<string> databases)
        {
            string name = t[i].Bare;
            if (name.Equals(currentDb, StringComparison.OrdinalIgnoreCase)) { t[i].Drop(); t[i + 1].Drop(); return; }
            if (!databases.Contains(name, StringComparer.OrdinalIgnoreCase)) databases.Add(name);
            t[i].Kind = K.Quoted; t[i].Text = "\"" + name + "\"";
        }

        // CONVERT(type, value[, style]) and CAST(value AS type): SQLite cannot read a type as an argument
        // (and its own CAST knows no SQL Server types: AS DATETIME gives a number, VARCHAR(n) does not cut).
        // Both become CONVERT('type', value[, style]), a function of Functions.cs.
        static void ConvertAndCast(List<Tok> t, int i)
        {
            int open = Next(t, i + 1);
            if (!At(t, open).P("(")) return;
            int close = Close(t, open);
            if (t[i].Is("CONVERT"))
            {
                int comma = open + 1;
                for (int depth = 0; comma < close && !(depth == 0 && t[comma].P(",")); comma++)
                    depth += t[comma].P("(") ? 1 : t[comma].P(")") ? -1 : 0;
                if (comma >= close || Next(t, open + 1) >= comma || At(t, Next(t, open + 1)).Kind == K.Str) return;
                string type = Join(t, open + 1, comma - 1);
                Drop(t, open + 1, comma - 1);
                t[open + 1] = new Tok(K.Str, "'" + type + "'");
            }
            else if (t[i].Is("CAST"))
            {
                int depth = 0, @as = -1;
                for (int k = open + 1; k < close; k++)
                    if (t[k].P("(")) depth++;
                    else if (t[k].P(")")) depth--;
                    else if (depth == 0 && t[k].Is("AS")) @as = k;
                if (@as < 0) return;
                string type = Join(t, @as + 1, close - 1);
                Drop(t, @as, close - 1);
                t[i].Text = "CONVERT";
                t.Insert(open + 1, new Tok(K.Raw, "'" + type + "', "));
            }
        }

        // 'a' + x: T-SQL joins strings with +, SQLite with ||. A + is changed where one side is plainly
        // text: a string literal, a string function's result, CONVERT/CAST to a character type,
        // ISNULL/COALESCE with a string literal in it, or a CASE (bare or in parentheses) whose results are all text.
        static readonly string[] StringFunctions = { "\"LEFT\"", "\"RIGHT\"", "SUBSTRING", "LTRIM", "RTRIM", "UPPER", "LOWER", "REPLACE", "STUFF", "NEWID" };

        static void Concatenation(List<Tok> t, int i)
        {
            if (t[i].P("+") && (IsText(t, Prev(t, i - 1), true) || IsText(t, Next(t, i + 1), false))) t[i].Text = "||";
        }

        static bool IsText(List<Tok> t, int i, bool left)
        {
            if (At(t, i).Kind == K.Str) return true;
            int @case = left ? (At(t, i).Is("END") ? CaseOf(t, i) : At(t, i).P(")") ? Next(t, Open(t, i) + 1) : -1) : At(t, i).P("(") ? Next(t, i + 1) : i;
            if (At(t, @case).Is("CASE")) return CaseIsText(t, @case);
            int open = left ? (At(t, i).P(")") ? Open(t, i) : -1) : Next(t, i + 1);
            if (open < 0 || !At(t, open).P("(")) return false;
            var f = At(t, left ? Prev(t, open - 1) : i);
            if (f.Kind == K.Word && StringFunctions.Contains(f.Text, StringComparer.OrdinalIgnoreCase)) return true;
            var first = At(t, Next(t, open + 1));
            if (f.Is("CONVERT")) return first.Text.Contains("char", StringComparison.OrdinalIgnoreCase) || first.Text.Contains("text", StringComparison.OrdinalIgnoreCase);
            if (!f.Is("IFNULL", "COALESCE")) return false;
            for (int k = open + 1, depth = 0, close = Close(t, open); k < close; k++)
                if (t[k].P("(")) depth++;
                else if (t[k].P(")")) depth--;
                else if (depth == 0 && t[k].Kind == K.Str) return true;
            return false;
        }

        /// <summary>The CASE of the END at end, or -1.</summary>
        static int CaseOf(List<Tok> t, int end)
        {
            for (int k = end, nest = 0, depth = 0; k >= 0; k--)
                if (t[k].P(")")) depth++;
                else if (t[k].P("(")) depth--;
                else if (depth == 0 && t[k].Is("END")) nest++;
                else if (depth == 0 && t[k].Is("CASE") && --nest == 0) return k;
            return -1;
        }

        /// <summary>Whether each result (after THEN and ELSE) of the CASE at c begins with text.</summary>
        static bool CaseIsText(List<Tok> t, int c)
        {
            for (int k = c + 1, nest = 0, depth = 0; k < t.Count; k++)
                if (t[k].P("(")) depth++;
                else if (t[k].P(")")) depth--;
                else if (depth != 0) continue;
                else if (t[k].Is("CASE")) nest++;
                else if (t[k].Is("END") && nest-- == 0) return true;
                else if (nest == 0 && t[k].Is("THEN", "ELSE") && !IsText(t, Next(t, k + 1), false)) return false;
            return false;
        }

        // SELECT name = expr, …: T-SQL's form of a column alias; SQLite reads it as a comparison, so it
        // becomes expr AS name.
        static void SelectAlias(List<Tok> t, int i)
        {
            if (!t[i].Is("SELECT")) return;
            var items = new List<(int Name, int Eq, int Last)>();
            for (int k = i + 1, start = k, depth = 0; ; k++)
            {
                bool end = k >= t.Count || depth == 0 && (t[k].P(",") || t[k].P(";") || t[k].Is("FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT"));
                if (!end && t[k].P("(")) depth++;
                else if (!end && t[k].P(")") && depth-- == 0) end = true;
                if (!end) continue;
                int name = Next(t, start), eq = Next(t, name + 1), last = Prev(t, k - 1);
                if (At(t, name).Name && At(t, eq).P("=") && last > eq) items.Add((name, eq, last));
                if (k >= t.Count || !t[k].P(",")) break;
                start = k + 1;
            }
            for (int n = items.Count - 1; n >= 0; n--)
            {
                t.Insert(items[n].Last + 1, new Tok(K.Raw, " AS " + t[items[n].Name].Text));
                Drop(t, items[n].Name, items[n].Eq);
            }
        }

        // SELECT [DISTINCT] TOP n …: SQLite has LIMIT n at the end of the SELECT instead. A SELECT that is
        // one part of a UNION is wrapped, SELECT * FROM (… LIMIT n), so that the limit stays its own.
        // TOP 100 PERCENT (all rows) is dropped.
        static int Top(List<Tok> t, int i)
        {
            if (!t[i].Is("SELECT")) return i;
            int top = Next(t, i + 1);
            if (At(t, top).Is("DISTINCT", "ALL")) top = Next(t, top + 1);
            if (!At(t, top).Is("TOP")) return i;
            int value = Next(t, top + 1), last = At(t, value).P("(") ? Close(t, value) : value;
            if (value >= t.Count) return i;
            string limit = Join(t, value, last);
            int after = Next(t, last + 1);
            if (At(t, after).Is("PERCENT"))
            {
                if (limit.Trim('(', ')', ' ') == "100") Drop(t, top, after);
                return i;
            }
            if (At(t, after).Is("WITH")) return i; // WITH TIES: left for SQLite to refuse
            int end = ClauseEnd(t, last + 1);
            bool part = At(t, end).Kind == K.Word || At(t, Prev(t, i - 1)).Is("UNION", "ALL", "EXCEPT", "INTERSECT");
            while (end > last + 1 && t[end - 1].Kind == K.Space) end--; // before a trailing comment
            t.Insert(end, new Tok(K.Raw, " LIMIT " + limit + (part ? ")" : "") + " "));
            Drop(t, top, last);
            if (!part) return i;
            t.Insert(i, new Tok(K.Raw, "SELECT * FROM ("));
            return i + 1;
        }

        // OFFSET n ROWS FETCH NEXT m ROWS ONLY: SQLite writes LIMIT m OFFSET n.
        static void OffsetFetch(List<Tok> t, int i)
        {
            if (!t[i].Is("OFFSET")) return;
            int rows = i + 1;
            while (rows < t.Count && !t[rows].Is("ROWS", "ROW") && !t[rows].P(";")) rows++;
            if (!At(t, rows).Is("ROWS", "ROW")) return;
            string offset = Join(t, i + 1, rows - 1), fetch = "-1";
            int end = rows, f = Next(t, rows + 1);
            if (At(t, f).Is("FETCH"))
            {
                int from = Next(t, f + 1) + 1, to = from;
                while (to < t.Count && !t[to].Is("ROWS", "ROW")) to++;
                fetch = Join(t, from, to - 1);
                end = Next(t, to + 1);
            }
            Drop(t, i, end);
            t[i] = new Tok(K.Raw, " LIMIT " + fetch + " OFFSET " + offset + " ");
        }

        // SELECT … INTO table FROM …: SQLite makes a table from a query with CREATE TABLE table AS SELECT ….
        static int SelectInto(List<Tok> t, int i)
        {
            if (!t[i].Is("INTO") || At(t, Prev(t, i - 1)).Is("INSERT", "MERGE")) return i;
            int select = -1;
            for (int k = i - 1, depth = 0; k >= 0; k--)
            {
                if (t[k].P(")")) depth++;
                else if (t[k].P("(") && depth-- == 0) break;
                else if (depth == 0 && (t[k].Is("FROM") || t[k].P(";"))) break;
                else if (depth == 0 && t[k].Is("SELECT")) { select = k; break; }
            }
            if (select < 0) return i;
            int name = Next(t, i + 1), last = name;
            while (At(t, last + 1).P(".") && At(t, last + 2).Name) last += 2;
            string table = Join(t, name, last);
            Drop(t, i, last);
            t.Insert(select, new Tok(K.Raw, (table.StartsWith("\"#") ? "CREATE TEMP TABLE " : "CREATE TABLE ") + table + " AS "));
            return i + 1;
        }

        // UPDATE x SET … FROM … x … (the target named again in FROM, as a table or as an alias): SQLite's UPDATE … FROM may
        // not name its target again, nor read it in an ON clause. The FROM, WHERE and SET values are read as written in a
        // subquery, with the rowid of x's row, and the table is updated by that rowid, so that a LEFT JOIN's row without a
        // match is updated too, with NULLs: UPDATE table SET col = standin_from.v0, … FROM (SELECT x.rowid AS standin_rowid,
        // value AS v0, … FROM … WHERE …) AS standin_from WHERE table.rowid = standin_from.standin_rowid.
        static void UpdateFrom(List<Tok> t, int i)
        {
            int x = Next(t, i + 1), set = Next(t, x + 1), from = -1, end = set, table = -1, first = -1;
            if (!t[i].Is("UPDATE") || !At(t, x).Name || !At(t, set).Is("SET")) return;
            for (int depth = 0; end < t.Count && !(depth == 0 && (t[end].Text == ";" || t[end].P(")"))); end++)
            {
                depth += t[end].P("(") ? 1 : t[end].P(")") ? -1 : 0;
                if (depth == 0 && from < 0 && t[end].Is("FROM")) from = end;
                if (depth != 0 || from < 0 || table >= 0 || !t[end].Name || !t[end].Bare.Equals(t[x].Bare, StringComparison.OrdinalIgnoreCase) || At(t, end - 1).P(".") || At(t, end + 1).P(".")) continue;
                int p = Prev(t, end - 1), after = Next(t, end + 1);
                if (At(t, p).Is("FROM", "JOIN") || At(t, p).P(",")) // the table itself, with no alias
                {
                    if (!At(t, after).Name || At(t, after).Is("ON", "WHERE", "LEFT", "RIGHT", "INNER", "JOIN", "CROSS", "FULL")) table = first = end;
                    continue;
                }
                if (At(t, p).Is("AS")) p = Prev(t, p - 1);
                for (first = p; At(t, Prev(t, first - 1)).P("."); ) first = Prev(t, Prev(t, first - 1) - 1);
                if (At(t, p).Name && (At(t, Prev(t, first - 1)).Is("FROM", "JOIN") || At(t, Prev(t, first - 1)).P(","))) table = p; // the table, x its alias
            }
            if (table < 0) return;
            string name = Join(t, first, table);
            var moved = new List<Tok> { new Tok(K.Raw, " " + name + " SET ") };
            var values = new List<Tok> { new Tok(K.Raw, " FROM (SELECT " + t[x].Text + ".rowid AS standin_rowid") };
            for (int k = set + 1, start = k, depth = 0, n = 0; k <= from; k++)
            {
                depth += t[k].P("(") ? 1 : t[k].P(")") ? -1 : 0;
                if (k < from && !(depth == 0 && t[k].P(","))) continue;
                int eq = start;
                while (eq < k && !t[eq].P("=")) eq++;
                if (eq == k) return;
                moved.Add(new Tok(K.Raw, (n > 0 ? ", " : "") + t[Prev(t, eq - 1)].Text + " = standin_from.v" + n));
                values.Add(new Tok(K.Raw, ", "));
                values.AddRange(t.Skip(eq + 1).Take(Prev(t, k - 1) - eq));
                values.Add(new Tok(K.Raw, " AS v" + n++));
                start = k + 1;
            }
            int last = Prev(t, end - 1);
            moved.AddRange(values);
            moved.Add(new Tok(K.Raw, " "));
            moved.AddRange(t.Skip(from).Take(last - from + 1));
            moved.Add(new Tok(K.Raw, ") AS standin_from WHERE " + t[table].Text + ".rowid = standin_from.standin_rowid"));
            t.RemoveRange(i + 1, last - i);
            t.InsertRange(i + 1, moved);
        }

        // UPDATE t SET t.col = …: SQLite names a SET column without its table; the table is dropped.
        static void UpdateSet(List<Tok> t, int i)
        {
            if (!t[i].Is("SET")) return;
            for (int k = i, depth = 0; k < t.Count && depth >= 0 && !(depth == 0 && (t[k].Text == ";" || t[k].Is("FROM", "WHERE"))); k++)
            {
                depth += t[k].P("(") ? 1 : t[k].P(")") ? -1 : 0;
                int name = Next(t, k + 1);
                if (depth == 0 && (k == i || t[k].P(",")) && At(t, name).Name && At(t, name + 1).P(".") && At(t, name + 2).Name && At(t, Next(t, name + 3)).P("="))
                    Drop(t, name, name + 1);
            }
        }

        // col INT IDENTITY(1,1) in CREATE TABLE: SQLite numbers rows itself only in an
        // INTEGER PRIMARY KEY AUTOINCREMENT column, so the column becomes one; another PRIMARY KEY of
        // the same table then becomes UNIQUE (a table has one primary key).
        static void Identity(List<Tok> t, int i)
        {
            if (!t[i].Is("IDENTITY")) return;
            int open = i;
            for (int depth = 0; open >= 0; open--)
                if (t[open].P(")")) depth++;
                else if (t[open].P("(") && depth-- == 0) break;
            if (open < 0 || !At(t, Prev(t, Prev(t, open - 1) - 1)).Is("TABLE")) return;
            int end = At(t, Next(t, i + 1)).P("(") ? Close(t, Next(t, i + 1)) : i;
            int type = Prev(t, i - 1);
            if (At(t, type).P(")")) type = Prev(t, Open(t, type) - 1);
            if (type <= open) return;
            Drop(t, type, end);
            t[type] = new Tok(K.Raw, "INTEGER PRIMARY KEY AUTOINCREMENT");
            for (int k = open + 1, close = Close(t, open); k < close; k++)
            {
                if (!t[k].Is("PRIMARY") || !At(t, Next(t, k + 1)).Is("KEY")) continue;
                int key = Next(t, k + 1);
                if (At(t, Next(t, key + 1)).P("(")) { t[k].Text = "UNIQUE"; t[key].Drop(); }
                else Drop(t, k, key);
            }
        }
    }
}
