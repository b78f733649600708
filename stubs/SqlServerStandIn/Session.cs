// SQL Server stand-in: one client connection. Answers PRELOGIN and LOGIN7, then runs each SQL batch,
// RPC call and transaction request on the SQLite file of the current database and answers with what
// SQLite returns (rows, rows affected) or with an ERROR token carrying SQLite's message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    sealed class Session
    {
        // Chinese_PRC_CI_AS (LCID 0x0804, ignore case/kana/width): the ERP's server collation. The client
        // encodes varchar parameters with its code page (936); columns are sent as nvarchar.
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        readonly TcpClient client;
        readonly TdsPackets tds;
        readonly string dataDir;
        SqliteConnection conn;
        string database, loginDatabase;
        readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        long transactionId;

        public Session(TcpClient client, string dataDir)
        {
            this.client = client;
            this.dataDir = dataDir;
            tds = new TdsPackets(client.GetStream());
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var message = tds.Read(out byte type, out byte status);
                    if (message == null) break;
                    // RESETCONNECTION (a pooled connection used again): a new session on the login database,
                    // its temporary tables gone, as sp_reset_connection leaves it.
                    if ((status & 0x08) != 0 && loginDatabase != null) Open(loginDatabase);
                    var w = new TdsWriter();
                    try
                    {
                        switch (type)
                        {
                            case TdsPackets.PreLogin: w.Bytes(PreLoginReply()); break;
                            case TdsPackets.Login7: Login(message, w); break;
                            case TdsPackets.Batch: Batch(message, w); break;
                            case TdsPackets.Rpc: Rpc(message, w); break;
                            case TdsPackets.TransactionManager: Transaction(message, w); break;
                            case TdsPackets.Attention: w.Done(0xFD, TdsWriter.Attn, 0, 0); break;
                            default: throw new NotSupportedException($"TDS message type 0x{type:X2} is not supported by the stand-in.");
                        }
                    }
                    catch (Exception e) when (e is not IOException)
                    {
                        Console.WriteLine("request failed: " + e);
                        w = new TdsWriter();
                        w.Message(true, 50000, "The SQL Server stand-in failed: " + e.Message);
                        w.Done(0xFD, TdsWriter.Failed, 0, 0);
                    }
                    tds.Send(TdsPackets.Reply, w.ToArray());
                }
            }
            catch (IOException) { }
            finally { conn?.Dispose(); client.Close(); }
        }

        // PRELOGIN answer: version 15.0.2000, encryption not supported, no instance, no MARS.
        static byte[] PreLoginReply()
        {
            var options = new (byte token, byte[] data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (4, new byte[] { 0 }) };
            var w = new TdsWriter();
            int offset = options.Length * 5 + 1;
            foreach (var (token, data) in options)
            {
                w.U8(token); w.U8(offset >> 8); w.U8(offset); w.U8(0); w.U8(data.Length);
                offset += data.Length;
            }
            w.U8(0xFF);
            foreach (var (_, data) in options) w.Bytes(data);
            return w.ToArray();
        }

        // LOGIN7: any user and password; the database named (or master) selects <data>/<name>.db.
        void Login(byte[] message, TdsWriter w)
        {
            var r = new TdsReader(message);
            r.Pos = 4; uint version = (uint)r.I32(); int packetSize = r.I32();
            r.Pos = 68; int dbOffset = r.U16(), dbLength = r.U16();
            r.Pos = dbOffset;
            string name = r.Unicode(dbLength);
            if (name.Length == 0) name = "master";
            tds.PacketSize = Math.Clamp(packetSize, 512, 32767);
            string error = Open(name);
            if (error != null)
            {
                w.Message(true, 4060, $"Cannot open database \"{name}\" requested by the login. The login failed. ({error})");
                w.Done(0xFD, TdsWriter.Failed, 0, 0);
                return;
            }
            loginDatabase = database;
            Console.WriteLine($"login to {database}");
            w.EnvChange(1, database, "master");
            w.Message(false, 5701, $"Changed database context to '{database}'.");
            w.EnvChange(7, Collation, Array.Empty<byte>());
            w.EnvChange(4, tds.PacketSize.ToString(), tds.PacketSize.ToString());
            var ack = new TdsWriter();
            ack.U8(1); ack.U8((int)(version >> 24)); ack.U8((int)(version >> 16)); ack.U8((int)(version >> 8)); ack.U8((int)version);
            ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            w.U8(0xAD); w.U16((int)ack.Body.Length); w.Bytes(ack.ToArray());
            w.Done(0xFD, 0, 0, 0);
        }

        /// <summary>Opens (creating when missing) the SQLite file of a database; an error text or null.</summary>
        string Open(string name)
        {
            if (name.IndexOfAny(new[] { '/', '\\', ':', '\0' }) >= 0 || name.Trim('.').Length == 0) return "not a database name";
            name = ExistingName(name);
            var next = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(dataDir, name + ".db"), Pooling = false }.ToString());
            try
            {
                next.Open();
                raw.sqlite3_busy_timeout(next.Handle, 10000);
                raw.sqlite3_exec(next.Handle, "PRAGMA journal_mode=WAL");
                // A statement stops when the client sends an attention (cancel) or closes the connection meanwhile.
                raw.sqlite3_progress_handler(next.Handle, 100000, _ => client.Client.Poll(0, SelectMode.SelectRead) ? 1 : 0, null);
                Functions.Register(next);
                // The catalogue views the jobs read (TSql names sys.X "sys.X"): sysobjects and sys.objects, the tables and
                // views of this database (xtype and type U or V, id as OBJECT_ID gives it); sys.databases, master (id 1)
                // and the other files of the data folder (ids from 5, after SQL Server's system databases); sys.tables, the tables;
                // syscolumns and sys.indexes, their columns and indexes (SQLite's table_info and index_list); sys.extended_properties,
                // the descriptions, of which SQLite keeps none.
                next.CreateFunction("STANDIN_DATABASES", () => JsonSerializer.Serialize(Files().Where(f => !f.Equals("master", StringComparison.OrdinalIgnoreCase)).Order().Prepend("master")));
                raw.sqlite3_exec(next.Handle, "CREATE TEMP VIEW sysobjects AS SELECT name, id, id AS object_id, t AS xtype, t AS type FROM (SELECT name COLLATE NOCASE AS name, rowid AS id, " +
                    "CASE type WHEN 'table' THEN 'U' ELSE 'V' END COLLATE NOCASE AS t FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!'); " +
                    "CREATE TEMP VIEW \"sys.objects\" AS SELECT * FROM sysobjects; " +
                    "CREATE TEMP VIEW \"sys.tables\" AS SELECT name, object_id FROM sysobjects WHERE type = 'U'; " +
                    "CREATE TEMP VIEW syscolumns AS SELECT c.name COLLATE NOCASE AS name, o.id FROM sysobjects o, pragma_table_info(o.name, 'main') c; " +
                    "CREATE TEMP VIEW \"sys.indexes\" AS SELECT i.name COLLATE NOCASE AS name, o.id AS object_id FROM sysobjects o, pragma_index_list(o.name, 'main') i; " +
                    "CREATE TEMP VIEW \"sys.extended_properties\" AS SELECT 0 AS major_id, 0 AS minor_id, '' AS name WHERE 0; " +
                    "CREATE TEMP VIEW \"sys.databases\" AS SELECT value COLLATE NOCASE AS name, CASE key WHEN 0 THEN 1 ELSE key + 4 END AS database_id FROM json_each(STANDIN_DATABASES())");
            }
            catch (Exception e) { next.Dispose(); return e.Message; }
            conn?.Dispose();
            conn = next;
            database = name;
            attached.Clear();
            return null;
        }

        // Database names are case-insensitive as on SQL Server: an existing file of another case is used.
        string ExistingName(string name) => Files().FirstOrDefault(f => f.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? name;

        IEnumerable<string> Files() => Directory.GetFiles(dataDir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f));

        void Batch(byte[] message, TdsWriter w)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            string sql = r.Unicode((message.Length - r.Pos) / 2);
            bool ok = Execute(sql, null, w, 0xFD);
            w.Done(0xFD, ok ? 0 : TdsWriter.Failed, 0, 0);
        }

        // RPC: sp_executesql (by id 10 or by name) runs its statement with the parameters; SQLite has no
        // stored procedures, so a call of any other procedure gets SQL Server's error 2812.
        void Rpc(byte[] message, TdsWriter w)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            while (!r.End)
            {
                int nameLength = r.U16();
                string proc = nameLength == 0xFFFF ? ProcName(r.U16()) : r.Unicode(nameLength);
                r.U16(); // option flags
                var args = new List<KeyValuePair<string, object>>();
                string error = null;
                while (!r.End && r.Peek() != 0xFF && r.Peek() != 0x80 && r.Peek() != 0xFE)
                {
                    string name = r.Unicode(r.U8());
                    r.U8(); // status flags (output parameters get no value back: no procedure sets one)
                    try { args.Add(new KeyValuePair<string, object>(name, Values.ReadParameter(r))); }
                    catch (NotSupportedException e) { error = e.Message; break; }
                }
                bool ok;
                if (error != null) { w.Message(true, 8016, error, proc); ok = false; r.Pos = message.Length; }
                else if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0 && args[0].Value is string stmt)
                    ok = Execute(stmt, args.Skip(args.Count > 1 ? 2 : 1).ToList(), w, 0xFF);
                else
                {
                    w.Message(true, 2812, $"Could not find stored procedure '{proc}'.", proc);
                    ok = false;
                }
                if (ok) { w.U8(0x79); w.I32(0); } // RETURNSTATUS 0
                if (!r.End) r.U8(); // batch separator
                w.Done(0xFE, (ok ? 0 : TdsWriter.Failed) | (r.End ? 0 : TdsWriter.More), 0, 0);
            }
        }

        static string ProcName(int id) => id switch
        {
            10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare",
            _ => "procedure id " + id
        };

        // Transaction manager request (what SqlConnection.BeginTransaction / SqlTransaction send):
        // 5 begin, 7 commit, 8 rollback (to a savepoint when named), 9 save.
        void Transaction(byte[] message, TdsWriter w)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            int request = r.U16();
            if (request == 5) r.U8(); // isolation level: SQLite transactions are serializable
            string name = request >= 5 && request <= 9 ? r.Unicode(r.U8() / 2) : "";
            string savepoint = "\"" + name.Replace("\"", "\"\"") + "\"";
            string sql = request switch
            {
                5 => "BEGIN", 7 => "COMMIT", 8 => name.Length > 0 ? "ROLLBACK TO " + savepoint : "ROLLBACK", 9 => "SAVEPOINT " + savepoint, _ => null
            };
            bool ok = sql != null && Run(sql, w, request == 8);
            if (sql == null) w.Message(true, 50000, $"Transaction manager request {request} is not supported by the stand-in.");
            w.Done(0xFD, ok ? 0 : TdsWriter.Failed, 0, 0);
        }

        bool Run(string sql, TdsWriter w, bool rollback)
        {
            bool before = raw.sqlite3_get_autocommit(conn.Handle) != 0;
            bool ok = raw.sqlite3_exec(conn.Handle, sql) == raw.SQLITE_OK;
            if (!ok) Fail(w, raw.sqlite3_errmsg(conn.Handle).utf8_to_string());
            TransactionChange(w, before, rollback);
            return ok;
        }

        /// <summary>ENVCHANGE begin/commit/rollback when SQLite's transaction state changed.</summary>
        void TransactionChange(TdsWriter w, bool wasAutocommit, bool rollback)
        {
            bool now = raw.sqlite3_get_autocommit(conn.Handle) != 0;
            if (wasAutocommit && !now) w.EnvChange(8, BitConverter.GetBytes(++transactionId), Array.Empty<byte>());
            else if (!wasAutocommit && now) w.EnvChange(rollback ? 10 : 9, Array.Empty<byte>(), BitConverter.GetBytes(transactionId));
        }

        static readonly Regex UseStatement = new Regex(@"^\s*USE\s+(\[(?<n>[^\]]+)\]|""(?<n>[^""]+)""|(?<n>[^\s;]+))\s*;?", RegexOptions.IgnoreCase);
        // EXEC name …, or a batch that begins with a name that is no statement: T-SQL calls that procedure.
        static readonly Regex ExecStatement = new Regex(@"^\s*(EXEC(UTE)?\s+(@\w+\s*=\s*)?|(?!(" + string.Join("|", TSql.Statements) + @")\b))(?<n>[\w\.\[\]""#]+)", RegexOptions.IgnoreCase);

        /// <summary>Runs a batch statement by statement; token is DONE (0xFD) or DONEINPROC (0xFF); capture takes the rows instead of the client.</summary>
        bool Execute(string sql, List<KeyValuePair<string, object>> args, TdsWriter w, int token, List<object[]> capture = null)
        {
            for (Match m; (m = UseStatement.Match(sql)).Success; sql = sql.Substring(m.Length))
            {
                string old = database, error = Open(m.Groups["n"].Value);
                if (error != null) return Fail(w, $"Database '{m.Groups["n"].Value}' cannot be opened: {error}", 911);
                w.EnvChange(1, database, old);
                w.Message(false, 5701, $"Changed database context to '{database}'.");
                w.Done(token, TdsWriter.More, 0, 0);
            }
            var exec = ExecStatement.Match(sql);
            if (exec.Success) return Fail(w, $"Could not find stored procedure '{exec.Groups["n"].Value}'.", 2812);
            // DECLARE (TSql.Declare): the statements before it, each variable's value, the rest with the variables as parameters.
            if (TSql.Declare(sql, out string head, out var variables, out string rest))
            {
                if (!Execute(head, args, w, token)) return false;
                args = new List<KeyValuePair<string, object>>(args ?? Enumerable.Empty<KeyValuePair<string, object>>());
                foreach (var (name, type, init) in variables)
                {
                    var value = new List<object[]>();
                    if (!Execute($"SELECT CAST({init} AS {type})", args, w, token, value)) return false;
                    args.Add(new KeyValuePair<string, object>(name, value[0][0]));
                }
                return Execute(rest, args, w, token);
            }
            // IF … [ELSE …] (TSql.If): the statements before it, the condition as a SELECT, the branch it chooses, the rest.
            if (TSql.If(sql, out string before, out string test, out string then, out string otherwise, out string after))
            {
                var value = new List<object[]>();
                if (!Execute(before, args, w, token) || !Execute($"SELECT CASE WHEN {test} THEN 1 ELSE 0 END", args, w, token, value)) return false;
                return Execute(value.Count > 0 && value[0][0] is long l && l == 1 ? then : otherwise, args, w, token) && Execute(after, args, w, token);
            }

            string text = TSql.Rewrite(sql, database, out var databases);
            foreach (var db in databases.Where(d => !attached.Contains(d)))
            {
                string path = Path.Combine(dataDir, ExistingName(db) + ".db").Replace("'", "''");
                if (raw.sqlite3_exec(conn.Handle, $"ATTACH DATABASE '{path}' AS \"{db}\"") != raw.SQLITE_OK)
                    return Fail(w, raw.sqlite3_errmsg(conn.Handle).utf8_to_string());
                attached.Add(db);
            }
            var h = conn.Handle;
            while (true)
            {
                bool wasAutocommit = raw.sqlite3_get_autocommit(h) != 0;
                if (raw.sqlite3_prepare_v2(h, text, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK)
                    return Fail(w, raw.sqlite3_errmsg(h).utf8_to_string(), 0, sql);
                if (stmt == null || stmt.IsInvalid) // an empty statement: spaces, comments or a lone ';'
                {
                    if (string.IsNullOrWhiteSpace(tail) || tail == text) return true;
                    text = tail;
                    continue;
                }
                using (stmt)
                {
                    string unbound = Bind(stmt, args);
                    if (unbound != null) return Fail(w, $"Must declare the scalar variable \"{unbound}\".", 137);
                    int columns = raw.sqlite3_column_count(stmt);
                    var rows = new List<object[]>();
                    int rc;
                    while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                    {
                        var row = new object[columns];
                        for (int i = 0; i < columns; i++) row[i] = Values.Column(stmt, i);
                        rows.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE)
                    {
                        bool failed = Fail(w, raw.sqlite3_errmsg(h).utf8_to_string(), 0, sql);
                        TransactionChange(w, wasAutocommit, true);
                        return failed;
                    }
                    string verb = raw.sqlite3_sql(stmt).utf8_to_string().TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
                    TransactionChange(w, wasAutocommit, verb == "ROLLBACK");
                    if (capture != null) capture.AddRange(rows);
                    else if (columns > 0)
                    {
                        Values.WriteResult(w, stmt, rows);
                        w.Done(token, TdsWriter.More | TdsWriter.Count, TdsWriter.CmdSelect, rows.Count);
                    }
                    else if (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" || verb == "REPLACE")
                    {
                        int command = verb == "UPDATE" ? TdsWriter.CmdUpdate : verb == "DELETE" ? TdsWriter.CmdDelete : TdsWriter.CmdInsert;
                        w.Done(token, TdsWriter.More | TdsWriter.Count, command, raw.sqlite3_changes(h));
                    }
                    else w.Done(token, TdsWriter.More, 0, 0);
                }
                text = tail;
            }
        }

        /// <summary>Binds the RPC parameters by name (case-insensitive, as in T-SQL); the first name left without a value, or null.</summary>
        static string Bind(sqlite3_stmt stmt, List<KeyValuePair<string, object>> args)
        {
            for (int i = 1, n = raw.sqlite3_bind_parameter_count(stmt); i <= n; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                if (name == null) return "?";
                var arg = args?.FirstOrDefault(a => a.Key.Equals(name, StringComparison.OrdinalIgnoreCase)
                    || ("@" + a.Key).Equals(name, StringComparison.OrdinalIgnoreCase)) ?? default;
                if (arg.Key == null) return name;
                Values.Bind(stmt, i, arg.Value);
            }
            return null;
        }

        /// <summary>An ERROR token with SQLite's message under the nearest SQL Server error number; returns false.</summary>
        bool Fail(TdsWriter w, string message, int number = 0, string sql = null)
        {
            if (number == 0)
                number = message.StartsWith("no such table") ? 208 : message.StartsWith("no such column") || message.Contains("has no column named") ? 207
                    : message.Contains("syntax error") || message.StartsWith("unrecognized token") || message.StartsWith("incomplete input") ? 102
                    : message.StartsWith("UNIQUE constraint") ? 2627 : message.StartsWith("NOT NULL constraint") ? 515
                    : message.StartsWith("FOREIGN KEY constraint") || message.StartsWith("CHECK constraint") ? 547
                    : message.StartsWith("no such function") ? 195 : message.Contains("already exists") ? 2714 : 50000;
            Console.WriteLine($"error {number}: {message}" + (sql == null ? "" : "\n  in: " + sql.Trim()));
            w.Message(true, number, message);
            return false;
        }
    }
}
