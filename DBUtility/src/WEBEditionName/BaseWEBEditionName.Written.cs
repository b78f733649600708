using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Helpers of the abstract members the first commit held for no edition (written in
    /// BaseWEBEditionName.Written2.cs): the account set's connection, parameter lists and row paging.
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>The connection string of an account set's database.</summary>
        protected static string EditionConn(string DBName)
        {
            return DbHelperSQL.GetConnectionString(DBName);
        }

        protected static DataTable EditionQuery(string DBName, string sql, params SqlParameter[] parameters)
        {
            return DbHelperSQL.Query(EditionConn(DBName), sql, parameters).Tables[0];
        }

        protected static int EditionExecute(string DBName, string sql, params SqlParameter[] parameters)
        {
            return DbHelperSQL.ExecuteSql(EditionConn(DBName), sql, parameters);
        }

        protected static object EditionScalar(string DBName, string sql, params SqlParameter[] parameters)
        {
            return DbHelperSQL.GetSingle(EditionConn(DBName), sql, parameters);
        }

        /// <summary>A value for a parameter: null becomes DBNull.</summary>
        protected static SqlParameter EditionParam(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// "@p0,@p1,..." for the comma-separated ids in ids (blank ones skipped), adding one
        /// parameter each to parameters; "NULL" when there is none, so "in (NULL)" matches nothing.
        /// </summary>
        protected static string EditionInList(string prefix, IEnumerable<string> ids, List<SqlParameter> parameters)
        {
            List<string> names = new List<string>();
            foreach (string id in ids ?? new string[0])
            {
                if (string.IsNullOrWhiteSpace(id))
                    continue;
                string name = "@" + prefix + names.Count;
                names.Add(name);
                parameters.Add(new SqlParameter(name, id.Trim()));
            }
            return names.Count == 0 ? "NULL" : string.Join(",", names);
        }

        protected static string[] EditionSplit(string ids)
        {
            return (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Runs sql once for each id of items (comma-separated) as @Item, with group as @Group; true when a row was written.</summary>
        protected static bool EditionExecuteEach(string DBName, string sql, string group, string items)
        {
            int rows = 0;
            foreach (string id in EditionSplit(items))
                rows += EditionExecute(DBName, sql, EditionParam("@Group", group), EditionParam("@Item", id.Trim()));
            return rows > 0;
        }

        /// <summary>
        /// Rows first+1 .. first+pageSize of "select columns from source" in orderBy order; count
        /// receives the number of rows of the whole select.
        /// </summary>
        protected static DataTable EditionPage(string DBName, string columns, string source, string orderBy, int first, int pageSize, ref int count, List<SqlParameter> parameters)
        {
            count = Convert.ToInt32(EditionScalar(DBName, "select count(1) from " + source, parameters.ToArray()));
            List<SqlParameter> pageParameters = parameters.Select(p => new SqlParameter(p.ParameterName, p.Value)).ToList();
            pageParameters.Add(new SqlParameter("@RowFirst", Math.Max(first, 0) + 1));
            pageParameters.Add(new SqlParameter("@RowLast", Math.Max(first, 0) + pageSize));
            string sql = "select * from (select " + columns + ", ROW_NUMBER() OVER (ORDER BY " + orderBy + ") as RowNo from " + source
                + ") as PageRows where RowNo between @RowFirst and @RowLast order by RowNo";
            return EditionQuery(DBName, sql, pageParameters.ToArray());
        }

        /// <summary>The connection string of the account set DBName (PunchListQuery's name for it).</summary>
        protected static string DraleRa0AccSet(string DBName)
        {
            return EditionConn(DBName);
        }

        /// <summary>
        /// The first table of a query's result, as PunchListQuery's list members read it; the
        /// number they pass with it is not used.
        /// </summary>
        protected static DataTable InSertDataTable(DataSet data, int columns)
        {
            return data != null && data.Tables.Count > 0 ? data.Tables[0] : new DataTable();
        }

        /// <summary>The connection string of the account set DBName, by the names the editions use for it.</summary>
        protected string CompaniesSqlConnLocalName(string DBName)
        {
            return EditionConn(DBName);
        }

        protected string GetADConnStr(string DBName)
        {
            return EditionConn(DBName);
        }

        protected string connectStr(string DBName)
        {
            return EditionConn(DBName);
        }

        /// <summary>The add-on's own (management) database connection, Web.config's default one.</summary>
        public static string GetManageConn
        {
            get { return DbHelperSQL.GetDefaultConstr(); }
        }

        /// <summary>A helper on database DBName of the server of connStr.</summary>
        protected DbHelperSQL Get_DbHelperSQL(string connStr, string DBName)
        {
            return new DbHelperSQL(connStr, DBName);
        }

        /// <summary>joiner + clause when condition holds, else "" (for building a WHERE text).</summary>
        protected string AppendWhere(bool condition, string joiner, string clause)
        {
            return condition ? joiner + clause : "";
        }

        /// <summary>Runs sql on account set DBName; answers the rows affected.</summary>
        protected int ExecSql(string DBName, string sql)
        {
            return EditionExecute(DBName, sql);
        }

        /// <summary>
        /// A key from a new GUID, the way the web console's controllers make one: the product of
        /// its bytes (each plus one) less the current ticks, in hex.
        /// </summary>
        protected static string EditionNewId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Rows to columns: one row per distinct OnlyColumn value, one column per distinct
        /// CvrtColumn value (in order of appearance) holding that pair's ValueColumn value.
        /// </summary>
        protected static DataTable EditionCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            DataTable result = new DataTable();
            if (Dt == null)
                return result;
            result.Columns.Add(OnlyColumn, Dt.Columns[OnlyColumn].DataType);
            Dictionary<object, DataRow> rows = new Dictionary<object, DataRow>();
            foreach (DataRow source in Dt.Rows)
            {
                string column = Convert.ToString(source[CvrtColumn]);
                if (!result.Columns.Contains(column))
                    result.Columns.Add(column, Dt.Columns[ValueColumn].DataType);
                object key = source[OnlyColumn];
                DataRow target;
                if (!rows.TryGetValue(key, out target))
                {
                    target = result.NewRow();
                    target[OnlyColumn] = key;
                    result.Rows.Add(target);
                    rows.Add(key, target);
                }
                target[column] = source[ValueColumn];
            }
            return result;
        }
    }
}
