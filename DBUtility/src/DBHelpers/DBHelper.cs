/*
 * Forwards database calls to Ado, DbHelperSQL and DbContext: static members take a connection or
 * database name first, while instance members use the connection resolved when the helper was
 * built. Many members are alternate names for one call. It also turns rows into dictionaries and
 * builds SQL text, either declaring name/value pairs as variables ahead of a statement or
 * embedding values as literals with single quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// Database helper whose static members mostly take the database name first; an instance is
    /// bound to one connection (DBHelper.CreateDBFactory(db), DBHelper.Helper).
    /// </summary>
    public partial class DBHelper
    {
        /// <summary>Named connections (Web.config key of the same name, else the default connection).</summary>
        public static string ConnStr
        {
            // Read again on every access rather than cached; when Setting returns null the default
            // connection is used.
            get { return DbConnectionProvider.Setting("ConnStr") ?? DbConnectionProvider.DefaultConnection; }
        }

        public static string ConOA
        {
            get { return DbConnectionProvider.Setting("ConOA") ?? DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The system connection (appSettings "CurrentSystemId", else the default).</summary>
        public static string CurrentSystemId
        {
            get { return DbConnectionProvider.Setting("CurrentSystemId") ?? DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>A shared helper on the default connection (SQL text utilities).</summary>
        public static readonly DBHelper Helper = new DBHelper(null);

        public string Connection { get; private set; }

        public DBHelper(string connStrOrDbName)
        {
            // Resolved once and stored, so a helper keeps this connection even if the configured
            // one changes later.
            Connection = DbConnectionProvider.Resolve(connStrOrDbName);
        }

        #region static: database name first

        /// <summary>
        /// GetDtNormal and GetDataTable make the same call, as do ExeNonqueryInt and ExeSqlProc;
        /// none takes parameters, so values must already be in sql.
        /// </summary>
        public static DataTable GetDtNormal(string dbName, string sql) { return Ado.Set(dbName, sql); }

        public static DataTable GetDataTable(string dbName, string sql) { return Ado.Set(dbName, sql); }

        public static int ExeNonqueryInt(string dbName, string sql) { return Ado.Exec(dbName, sql); }

        public static int ExeSqlProc(string dbName, string sql) { return Ado.Exec(dbName, sql); }

        public static object GetSingle(string dbName, string sql) { return Ado.Value(dbName, sql); }

        public static DataTableSet GetDataSet(object conn, string sql) { return Ado.Set(conn, sql); }

        public static DataTableSet Select(object conn, string sql) { return Ado.Set(conn, sql); }

        public static int ExecuteSql(object conn, string sql) { return Ado.Exec(conn, sql); }

        public static DataTableSet ExecuteQueryDS(object conn, string sql) { return Ado.Set(conn, sql); }

        /// <summary>The first value of the query.</summary>
        public static object ExecuteQueryJson(object conn, string sql) { return Ado.Value(conn, sql); }

        /// <summary>A stored procedure into table.</summary>
        public static DataTable RunP(object conn, string procName, IDataParameter[] parameters, DataTable table)
        {
            // The command type makes procName a procedure name rather than SQL text; Ado.Fill then
            // puts the rows into the caller's table.
            return Ado.Fill(table, Ado.Set(conn, procName, parameters, CommandType.StoredProcedure));
        }

        public static DataTableSet ExecuteDataTables(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        public static IDataParameter[] MakeParameter(int count) { return new IDataParameter[count]; }

        /// <summary>
        /// A null value becomes DBNull.Value so the parameter is sent as SQL NULL; SqlParameter
        /// treats a null Value as no value at all.
        /// </summary>
        public static SqlParameter MakeInParam(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        #endregion

        #region static: connections and contexts

        public static string GetConnStr(object connStr, string dbName) { return DbHelperSQL.Bind(connStr, dbName); }

        public static string SqlConnectionOnlyString(object connStr, string dbName) { return DbHelperSQL.Bind(connStr, dbName); }

        public static DbContext GetDbContext(string dbName) { return DbContext.Create(dbName); }

        /// <summary>
        /// GetContext, GetInstance, getDBContext and DBOper build the same new DbContext from both
        /// arguments; GetDbContext goes through DbContext.Create with a name only.
        /// </summary>
        public static DbContext GetContext(object connStr, string dbName) { return new DbContext(connStr, dbName); }

        public static DbContext GetInstance(object connStr, string dbName) { return new DbContext(connStr, dbName); }

        public static DbContext getDBContext(object connStr, string dbName) { return new DbContext(connStr, dbName); }

        public static DbContext DBOper(object connStr, string dbName) { return new DbContext(connStr, dbName); }

        public static DBHelper CreateDBFactory(string dbName) { return new DBHelper(dbName); }

        /// <summary>
        /// Begin on a context, then end with CommitProTransaction or RollbackProTransaction on that
        /// same context; IsBeginProTransaction reports its HasTransaction.
        /// </summary>
        public static IDbTransaction BeginProTransaction(DbContext context) { return context.BeginTransaction(); }

        public static bool IsBeginProTransaction(DbContext context) { return context.HasTransaction; }

        public static void CommitProTransaction(DbContext context) { context.Commit(); }

        public static void RollbackProTransaction(DbContext context) { context.Rollback(); }

        #endregion

        #region static: data shaping

        /// <summary>A row as column name -> value (DBNull as "").</summary>
        public static Dictionary<string, object> FormatDataTable(DataTable table, DataRow row)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            // DBNull becomes "" and row is read by the table's column objects, so it must carry
            // them; e.g. Id 7 and a NULL Name give { Id: 7, Name: "" }.
            foreach (DataColumn c in table.Columns) d[c.ColumnName] = row[c] == DBNull.Value ? "" : row[c];
            return d;
        }

        /// <summary>
        /// One batch for ExeNonqueryInt/GetDtNormal from { sql, "@name", value, "@name", value, ... }:
        /// each @name is declared and set to its value (typed by the value; text quoted with its
        /// quotes doubled), then sql runs with those parameters.
        /// </summary>
        public static string GetCreateParameter(object[] sqlAndParameters)
        {
            // Index 0 is the sql and must exist; the rest, possibly empty, is copied out as the
            // name/value list.
            object[] pairs = new object[Math.Max(sqlAndParameters.Length - 1, 0)];
            Array.Copy(sqlAndParameters, 1, pairs, 0, pairs.Length);
            return GetCreateParameter(Convert.ToString(sqlAndParameters[0]), pairs);
        }

        /// <summary>sql after declarations of the name/value pairs (null names are skipped).</summary>
        public static string GetCreateParameter(string sql, object[] parameters)
        {
            StringBuilder batch = new StringBuilder();
            // Steps by pairs; the i + 1 bound drops a last name with no value, and a null array
            // gives no declarations.
            for (int i = 0; parameters != null && i + 1 < parameters.Length; i += 2)
            {
                // A name that is not a string, or is empty, skips its pair, value included.
                string name = parameters[i] as string;
                if (string.IsNullOrEmpty(name)) continue;
                if (!name.StartsWith("@")) name = "@" + name;
                // e.g. ("id", 5) gives "DECLARE @id BIGINT = 5;" plus CRLF, and the sql appended
                // after the declarations can then use @id.
                batch.Append("DECLARE ").Append(name).Append(' ').Append(DeclaredValue(parameters[i + 1])).Append(";\r\n");
            }
            return batch.Append(sql).ToString();
        }

        /// <summary>
        /// Picks a SQL Server type and literal for DECLARE; unlisted types such as Guid or uint
        /// fall to the text form.
        /// </summary>
        private static string DeclaredValue(object value)
        {
            // Invariant culture keeps '.' as decimal separator whatever the thread culture, so the
            // literal parses in SQL.
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            if (value == null || value == DBNull.Value) return "NVARCHAR(MAX) = NULL";
            if (value is bool) return "BIT = " + ((bool)value ? "1" : "0");
            if (value is int || value is short || value is byte || value is long) return "BIGINT = " + Convert.ToString(value, inv);
            // Doubles and floats go through decimal, e.g. 1.5 gives "DECIMAL(38,10) = 1.5"; NaN,
            // infinities or magnitudes past decimal's range make Convert.ToDecimal throw
            // OverflowException.
            if (value is decimal || value is double || value is float) return "DECIMAL(38,10) = " + Convert.ToDecimal(value, inv).ToString(inv);
            // The T is written literally and milliseconds are kept: the ISO 8601 form SQL Server
            // reads the same under any language setting.
            if (value is DateTime) return "DATETIME = '" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", inv) + "'";
            // Quotes are doubled inside an N'' literal, e.g. O'Neil gives N'O''Neil', so the text
            // stays one value.
            return "NVARCHAR(MAX) = N'" + Convert.ToString(value, inv).Replace("'", "''") + "'";
        }

        // The ones below build ERP-specific text; it is not in this repository, so they refuse
        // instead of guessing.

        public static string GetFullName(object owner, string dbName)
        {
            throw new NotSupportedException("DBHelper.GetFullName: the lookup it runs is not in this repository.");
        }

        public static string GetBillTypeSql(object owner, bool append, string billType1, string billType2, object type)
        {
            throw new NotSupportedException("DBHelper.GetBillTypeSql: the SQL it builds is not in this repository.");
        }

        public static string GetBillOrderSql(object owner, bool append, string prefix, string billType, object order)
        {
            throw new NotSupportedException("DBHelper.GetBillOrderSql: the SQL it builds is not in this repository.");
        }

        #endregion

        #region instance

        /// <summary>
        /// Only this instance form takes parameters; the other instance calls send sql as it stands
        /// on Connection.
        /// </summary>
        public DataTableSet Query(string sql, params SqlParameter[] cmdParms) { return Ado.Set(Connection, sql, cmdParms); }

        public object GetSingle(string sql) { return Ado.Value(Connection, sql); }

        public int ExecuteSql(string sql) { return Ado.Exec(Connection, sql); }

        public DataTableSet ExecDataSet(string sql) { return Ado.Set(Connection, sql); }

        public int ExecSql(string sql) { return Ado.Exec(Connection, sql); }

        public object ExecScalar(string sql) { return Ado.Value(Connection, sql); }

        /// <summary>The database this helper's connection names.</summary>
        public string getBHebeiDBName() { return new SqlConnectionStringBuilder(Connection).InitialCatalog; }

        public DataTable GetTable(string sql, object company) { return Ado.Set(Connection, sql); }

        public string Format(string format, params object[] args) { return string.Format(format, args); }

        /// <summary>'a','b',... for a comma-separated list.</summary>
        public string GetIN(string list)
        {
            List<string> items = new List<string>();
            // Blank items are dropped, the rest trimmed and quoted; e.g. "a, b,,c'" gives
            // 'a','b','c'''. A null list gives "".
            foreach (string v in (list ?? "").Split(',')) if (v.Trim().Length > 0) items.Add("'" + v.Trim().Replace("'", "''") + "'");
            return string.Join(",", items.ToArray());
        }

        public StringBuilder PGF() { return new StringBuilder(); }

        // The company-scoped table helpers below wrap SQL in a form that is not in this repository,
        // so they refuse instead of guessing.

        public string GetPublicTableSQL(string sql, object company, string fields)
        {
            throw new NotSupportedException("DBHelper.GetPublicTableSQL: the SQL it builds is not in this repository.");
        }

        public DataTable GetPublicTable(string sql, object company, string keyField, object parameters)
        {
            throw new NotSupportedException("DBHelper.GetPublicTable: the query it runs is not in this repository.");
        }

        public string GetSqlFilterWhere(string fields, string table, string orderField, string direction, object id, bool first)
        {
            throw new NotSupportedException("DBHelper.GetSqlFilterWhere: the SQL it builds is not in this repository.");
        }

        /// <summary>where + the condition with value quoted as a literal; where alone when value is empty.</summary>
        public string JoinSQL(string where, string condition, object value)
        {
            string v = value == null ? "" : value.ToString();
            // condition is a format string whose {0} takes the quoted value; e.g. " WHERE 1=1", "
            // AND Name={0}" and "O'B" give " WHERE 1=1 AND Name='O''B'". A null or empty value
            // returns where unchanged.
            return v.Length == 0 ? where : where + string.Format(condition, "'" + v.Replace("'", "''") + "'");
        }

        #endregion
    }
}
