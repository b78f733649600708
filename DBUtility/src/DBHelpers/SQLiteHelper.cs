/*
 * Turns a connection string, a .db path or a bare database name into a SQLite connection, and runs
 * queries, commands and scalars through Ado, disposing the connection at the end of each call.
 * Most public names are aliases of ExecuteDataset, ExecuteNonQuery or ExecuteScalar. SqliteExcute
 * and its aliases copy a whole DataTable into a SQLite table inside one transaction. The copy
 * creates the table if it is missing, deletes its rows, inserts each row, and then commits.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// SQLite helper (System.Data.SQLite). The connection argument is a connection string, a .db
    /// file path, or a database name whose file is &lt;appSettings "SQLitePath"&gt;/&lt;name&gt;.db (default
    /// folder: the application's Data folder). The other SQLite spellings derive from it.
    /// </summary>
    public partial class SQLiteHelper
    {
        /// <summary>
        /// SqliteExcute uses this logger to record copies that fail.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SQLiteHelper));

        public static string GetConnectionString(string dbName)
        {
            string s = dbName ?? "";
            // Text containing '=' is taken to be a complete connection string.
            if (s.IndexOf('=') >= 0) return s;
            // A .db suffix or any path separator marks a file path, which is used as the Data
            // Source unchanged.
            if (s.EndsWith(".db", StringComparison.OrdinalIgnoreCase) || s.IndexOf('/') >= 0 || s.IndexOf('\\') >= 0)
                return "Data Source=" + s;
            // Otherwise the text is a bare name. For example, "shop" with no SQLitePath setting
            // becomes Data Source=<base directory>/Data/shop.db. A null or empty name gives a file
            // named ".db".
            string folder = DbConnectionProvider.Setting("SQLitePath") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            return "Data Source=" + Path.Combine(folder, s + ".db");
        }

        /// <summary>The connection string of database dbName's file in folder.</summary>
        public static string GetDataBase(string folder, string dbName)
        {
            // A null folder becomes "", which leaves a relative path such as "orders.db".
            return "Data Source=" + Path.Combine(folder ?? "", dbName + ".db");
        }

        protected static SQLiteConnection Open(string conn)
        {
            // Each helper routes through GetConnectionString, so conn may take any of the three
            // forms.
            return Ado.Lite(GetConnectionString(conn));
        }

        public static DataTableSet ExecuteDataset(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection c = Open(conn)) return Ado.DataSet(c, sql, cmdParms);
        }

        public static DataTableSet ExecuteDataSet(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteDataset(conn, sql, cmdParms);
        }

        public static DataTableSet Query(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteDataset(conn, sql, cmdParms);
        }

        public static DataTable ExecuteDataTable(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteDataset(conn, sql, cmdParms);
        }

        public static DataTable ExecuteTable(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteDataset(conn, sql, cmdParms);
        }

        public static DataTable QueryRow(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteDataset(conn, sql, cmdParms);
        }

        public static DataTable QueryDataTable(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteDataset(conn, sql, cmdParms);
        }

        public static int ExecuteNonQuery(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection c = Open(conn)) return Ado.NonQuery(c, sql, cmdParms);
        }

        public static int ExecuteSql(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            return ExecuteNonQuery(conn, sql, cmdParms);
        }

        public static object ExecuteScalar(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection c = Open(conn)) return Ado.Scalar(c, sql, cmdParms);
        }

        public static bool Exists(string conn, string sql, params SQLiteParameter[] cmdParms)
        {
            object o = ExecuteScalar(conn, sql, cmdParms);
            long n;
            // Null gives false. A value that parses as 0 gives false and any other number gives
            // true. Text that is not an integer, such as "abc", counts as true.
            return o != null && (!long.TryParse(o.ToString(), out n) || n != 0);
        }

        /// <summary>Column index of the first row as text ("" when there is no row).</summary>
        public static string GetSingleValue(string conn, string sql, int index)
        {
            DataTable dt = ExecuteDataset(conn, sql);
            // index is a zero-based column ordinal. When a row exists, an index out of range
            // throws. A DBNull cell gives "".
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }

        /// <summary>
        /// Replaces the rows of table (dt.TableName when empty) in the SQLite database with dt's
        /// rows, creating the table from dt's columns when it does not exist. False when it fails
        /// (the error is logged).
        /// </summary>
        public static bool SqliteExcute(DataTable dt, string table, string conn)
        {
            try
            {
                // An empty or null table argument falls back to the DataTable's own TableName.
                CopyTable(dt, string.IsNullOrEmpty(table) ? dt.TableName : table, conn);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from creating the table to any single insert, ends here. The
                // transaction was disposed without Commit, so the partial copy is rolled back.
                log.Error("SQLite copy of " + table + " failed", ex);
                return false;
            }
        }

        public static bool MSSQLToSqlite(DataTable dt, string table, string conn) { return SqliteExcute(dt, table, conn); }

        public static bool SQLiteBulkInsert(DataTable dt, string table, string conn) { return SqliteExcute(dt, table, conn); }

        private static void CopyTable(DataTable dt, string table, string conn)
        {
            // Square brackets quote the identifier, and a ']' inside it is doubled, e.g. a]b
            // becomes [a]]b].
            string name = "[" + table.Replace("]", "]]") + "]";
            using (SQLiteConnection c = Open(conn))
            {
                c.Open();
                using (SQLiteTransaction tran = c.BeginTransaction())
                {
                    // If the table already exists, IF NOT EXISTS keeps its schema, so dt's column
                    // names must match that table's columns.
                    StringBuilder create = new StringBuilder("CREATE TABLE IF NOT EXISTS " + name + " (");
                    StringBuilder cols = new StringBuilder();
                    StringBuilder vals = new StringBuilder();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        string col = "[" + dt.Columns[i].ColumnName.Replace("]", "]]") + "]";
                        string sep = i == 0 ? "" : ", ";
                        create.Append(sep).Append(col).Append(' ').Append(Affinity(dt.Columns[i].DataType));
                        cols.Append(sep).Append(col);
                        // Parameters are named by column position (@p0, @p1, ...) so they line up
                        // with row[i] below.
                        vals.Append(sep).Append("@p").Append(i);
                    }
                    create.Append(")");
                    Ado.NonQuery(c, create.ToString(), null, CommandType.Text, tran);
                    // The table is created before the delete so the DELETE always finds it.
                    // Existing rows are replaced, not merged.
                    Ado.NonQuery(c, "DELETE FROM " + name, null, CommandType.Text, tran);
                    string insert = "INSERT INTO " + name + " (" + cols + ") VALUES (" + vals + ")";
                    foreach (DataRow row in dt.Rows)
                    {
                        SQLiteParameter[] p = new SQLiteParameter[dt.Columns.Count];
                        // A new parameter array is built for each row. DBNull cells are passed
                        // through as they are.
                        for (int i = 0; i < p.Length; i++) p[i] = new SQLiteParameter("@p" + i, row[i]);
                        Ado.NonQuery(c, insert, p, CommandType.Text, tran);
                    }
                    // Commit comes only after every row has been inserted, so readers see either
                    // the old rows or all of the new ones.
                    tran.Commit();
                }
            }
        }

        private static string Affinity(Type t)
        {
            // Maps bool, byte, short, int and long to INTEGER, float, double and decimal to REAL,
            // and byte[] to BLOB. Every other type, including string and DateTime, falls to TEXT.
            if (t == typeof(bool) || t == typeof(byte) || t == typeof(short) || t == typeof(int) || t == typeof(long)) return "INTEGER";
            if (t == typeof(float) || t == typeof(double) || t == typeof(decimal)) return "REAL";
            if (t == typeof(byte[])) return "BLOB";
            return "TEXT";
        }
    }
}
