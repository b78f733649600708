using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DBUtility
{
    /// <summary>
    /// ADO.NET core shared by every DB helper: runs SQL text or a stored procedure on a connection
    /// (SqlClient or SQLite), opening and closing it when the caller did not.
    /// </summary>
    internal static class Ado
    {
        /// <summary>A SqlClient connection for a connection string or a database name.</summary>
        public static SqlConnection Sql(string connOrDbName)
        {
            return new SqlConnection(DbConnectionProvider.Resolve(connOrDbName));
        }

        /// <summary>A SQLite connection for a connection string or a file path.</summary>
        public static SQLiteConnection Lite(string connOrFile)
        {
            string s = connOrFile ?? "";
            return new SQLiteConnection(s.IndexOf('=') >= 0 ? s : "Data Source=" + s);
        }

        /// <summary>
        /// Where a helper call runs: a connection string or database name (a "use [db]" text in its
        /// place is moved in front of sql and the default connection is used), a DbContext (in its
        /// transaction), an open connection or transaction, or a DbHelperSQL.
        /// </summary>
        public sealed class Target : IDisposable
        {
            public IDbConnection Conn;
            public IDbTransaction Tran;
            internal bool Own;

            public void Dispose()
            {
                if (Own) Conn.Dispose();
            }
        }

        public static Target Of(object target, ref string sql)
        {
            DbContext ctx = target as DbContext;
            if (ctx != null) return new Target { Conn = ctx, Tran = ctx.Transaction };
            IDbTransaction tran = target as IDbTransaction;
            if (tran != null) return new Target { Conn = tran.Connection, Tran = tran };
            IDbConnection conn = target as IDbConnection;
            if (conn != null) return new Target { Conn = conn };
            DbHelperSQL helper = target as DbHelperSQL;
            string s = helper != null ? helper.Connection : target == null ? null : target.ToString();
            if (s != null && s.IndexOf('=') < 0 && s.TrimStart().StartsWith("use ", StringComparison.OrdinalIgnoreCase))
            {
                sql = s + "\r\n" + sql;
                s = DbHelperSQL.connectionString;
            }
            return new Target { Conn = Sql(s), Own = true };
        }

        public static DataTableSet Set(object target, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text)
        {
            using (Target t = Of(target, ref sql))
                return DataSet(t.Conn, sql, parameters, type, t.Tran);
        }

        public static int Exec(object target, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text)
        {
            using (Target t = Of(target, ref sql))
                return NonQuery(t.Conn, sql, parameters, type, t.Tran);
        }

        public static object Value(object target, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text)
        {
            using (Target t = Of(target, ref sql))
                return Scalar(t.Conn, sql, parameters, type, t.Tran);
        }

        /// <summary>
        /// One page of rows when the options ask for it: IsPage / IsNeedPage, PageIndex / curpage
        /// (1-based), PageSize / rows (keys in any case).
        /// </summary>
        public static DataTable Page(DataTable all, IDictionary<string, object> options)
        {
            if (options == null) return all;
            Func<string[], object> get = keys =>
            {
                foreach (KeyValuePair<string, object> e in options)
                    foreach (string k in keys)
                        if (string.Equals(e.Key, k, StringComparison.OrdinalIgnoreCase)) return e.Value;
                return null;
            };
            object isPage = get(new[] { "IsPage", "IsNeedPage" });
            if (isPage != null && !Convert.ToBoolean(isPage)) return all;
            object index = get(new[] { "PageIndex", "curpage", "page" });
            object size = get(new[] { "PageSize", "rows", "size" });
            if (index == null || size == null) return all;
            int page = Convert.ToInt32(index), rows = Convert.ToInt32(size);
            if (rows <= 0) return all;
            DataTable part = all.Clone();
            int start = Math.Max(page - 1, 0) * rows;
            for (int i = start; i < all.Rows.Count && i < start + rows; i++) part.ImportRow(all.Rows[i]);
            return part;
        }

        /// <summary>Fills table (when given) with rows and returns it.</summary>
        public static DataTable Fill(DataTable table, DataTable rows)
        {
            if (table == null) return rows;
            table.Clear();
            table.Merge(rows, false, MissingSchemaAction.Add);
            return table;
        }

        public static DataTableSet DataSet(IDbConnection conn, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text, IDbTransaction tran = null)
        {
            return Run(conn, tran, sql, type, parameters, cmd =>
            {
                using (IDataReader reader = cmd.ExecuteReader())
                    return DataTableSet.Load(reader);
            });
        }

        /// <summary>The first result table (an empty table when the batch returns none).</summary>
        public static DataTable Table(IDbConnection conn, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text, IDbTransaction tran = null)
        {
            DataSet ds = DataSet(conn, sql, parameters, type, tran);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        public static int NonQuery(IDbConnection conn, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text, IDbTransaction tran = null)
        {
            return Run(conn, tran, sql, type, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>The first column of the first row; null when there is no row or it is DBNull.</summary>
        public static object Scalar(IDbConnection conn, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text, IDbTransaction tran = null)
        {
            object o = Run(conn, tran, sql, type, parameters, cmd => cmd.ExecuteScalar());
            return o == DBNull.Value ? null : o;
        }

        /// <summary>An open reader that closes its connection when it is closed.</summary>
        public static IDataReader Reader(IDbConnection conn, string sql, IEnumerable parameters = null, CommandType type = CommandType.Text, IDbTransaction tran = null)
        {
            bool open = conn.State == ConnectionState.Open;
            IDbCommand cmd = Command(conn, tran, sql, type, parameters);
            if (!open) conn.Open();
            return cmd.ExecuteReader(open ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

        /// <summary>Runs the statements in one transaction; returns the rows affected in all.</summary>
        public static int Tran(IDbConnection conn, IEnumerable<KeyValuePair<string, IEnumerable>> statements)
        {
            bool open = conn.State == ConnectionState.Open;
            if (!open) conn.Open();
            try
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int count = 0;
                    try
                    {
                        foreach (KeyValuePair<string, IEnumerable> s in statements)
                        {
                            if (string.IsNullOrWhiteSpace(s.Key)) continue;
                            count += NonQuery(conn, s.Key, s.Value, CommandType.Text, tran);
                        }
                        tran.Commit();
                    }
                    catch
                    {
                        tran.Rollback();
                        throw;
                    }
                    return count;
                }
            }
            finally
            {
                if (!open) conn.Close();
            }
        }

        public static int Tran(IDbConnection conn, IEnumerable<string> sqls)
        {
            List<KeyValuePair<string, IEnumerable>> list = new List<KeyValuePair<string, IEnumerable>>();
            foreach (string s in sqls) list.Add(new KeyValuePair<string, IEnumerable>(s, null));
            return Tran(conn, list);
        }

        /// <summary>Hashtable/dictionary form: key = SQL, value = its parameters.</summary>
        public static int Tran(IDbConnection conn, IDictionary sqlWithParameters)
        {
            List<KeyValuePair<string, IEnumerable>> list = new List<KeyValuePair<string, IEnumerable>>();
            foreach (DictionaryEntry e in sqlWithParameters) list.Add(new KeyValuePair<string, IEnumerable>(Convert.ToString(e.Key), e.Value as IEnumerable));
            return Tran(conn, list);
        }

        /// <summary>Parameters @0, @1, ... (or prefix0, prefix1, ...) for positional values.</summary>
        public static SqlParameter[] Positional(IList args, string prefix = "@")
        {
            SqlParameter[] p = new SqlParameter[args == null ? 0 : args.Count];
            for (int i = 0; i < p.Length; i++) p[i] = new SqlParameter(prefix + i, args[i] ?? DBNull.Value);
            return p;
        }

        /// <summary>"exec proc @p0, @p1, ..." for positional procedure arguments.</summary>
        public static string ExecText(string procName, IList args)
        {
            List<string> names = new List<string>();
            for (int i = 0; args != null && i < args.Count; i++) names.Add("@p" + i);
            return "exec " + procName + " " + string.Join(", ", names.ToArray());
        }

        /// <summary>Parameters for the dictionary entries whose @name the SQL uses.</summary>
        public static List<SqlParameter> Named(IDictionary<string, object> values, string sql)
        {
            List<SqlParameter> list = new List<SqlParameter>();
            if (values == null) return list;
            foreach (KeyValuePair<string, object> e in values)
            {
                string name = e.Key.StartsWith("@") ? e.Key : "@" + e.Key;
                if (sql != null && sql.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    list.Add(new SqlParameter(name, e.Value ?? DBNull.Value));
            }
            return list;
        }

        public static IDbCommand Command(IDbConnection conn, IDbTransaction tran, string sql, CommandType type, IEnumerable parameters, int? timeout = null)
        {
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = type;
            if (timeout.HasValue && timeout.Value > 0) cmd.CommandTimeout = timeout.Value;
            if (tran != null) cmd.Transaction = tran;
            if (parameters != null && !(parameters is string))
            {
                foreach (object p in parameters)
                {
                    IDataParameter dp = p as IDataParameter;
                    if (dp == null) continue;
                    if (dp.Value == null && (dp.Direction == ParameterDirection.Input || dp.Direction == ParameterDirection.InputOutput))
                        dp.Value = DBNull.Value;
                    cmd.Parameters.Add(dp);
                }
            }
            return cmd;
        }

        private static T Run<T>(IDbConnection conn, IDbTransaction tran, string sql, CommandType type, IEnumerable parameters, Func<IDbCommand, T> body)
        {
            bool open = conn.State == ConnectionState.Open;
            IDbCommand cmd = Command(conn, tran, sql, type, parameters);
            try
            {
                if (!open) conn.Open();
                return body(cmd);
            }
            finally
            {
                // Parameters are released so the caller may pass them to another command.
                cmd.Parameters.Clear();
                cmd.Dispose();
                if (!open) conn.Close();
            }
        }
    }
}
