using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class DbHelperSQL
    {
        /// <summary>A statement on a context with Dapper's argument order (transaction: null uses the context's).</summary>
        public static int Execute(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType? commandType)
        {
            return context.ExecuteNonQuery(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>True when the query on this instance's database gives a true value (see Exists).</summary>
        public bool Exists(string sql)
        {
            return Exists(Connection, sql);
        }

        /// <summary>Runs the statements in one transaction on this instance's database; the rows affected in all.</summary>
        public int ExecuteSqlTran(List<string> sqlList)
        {
            return ExecuteSqlTran(Connection, sqlList);
        }

        /// <summary>The result sets of <paramref name="sql"/> on the helper's database, with a command timeout in seconds (0: the default).</summary>
        public static DataTableSet Query(DbHelperSQL helper, string sql, int commandTimeout)
        {
            using (SqlConnection conn = Ado.Sql(helper.Connection))
            {
                conn.Open();
                using (IDbCommand cmd = Ado.Command(conn, null, sql, CommandType.Text, null, commandTimeout))
                using (IDataReader reader = cmd.ExecuteReader())
                    return DataTableSet.Load(reader);
            }
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> on this instance's database.</summary>
        public DataTable QueryForDataTable(string sql, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(Connection, sql));
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> on this instance's database.</summary>
        public DataTable GetDataTable(string sql, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(Connection, sql));
        }

        /// <summary>The first column of the first row as text (null when there is none).</summary>
        public string QueryScalar(CommandType commandType, string sql, SqlParameter[] cmdParms)
        {
            object value = Ado.Value(Connection, sql, cmdParms, commandType);
            return value == null ? null : Convert.ToString(value);
        }

        /// <summary>The first column of the first row as a whole number (0 when there is none).</summary>
        public int GetScalarToInt(string sql, params SqlParameter[] cmdParms)
        {
            object value = Ado.Value(Connection, sql, cmdParms);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        /// <summary>The rows of <paramref name="sql"/> on this instance's database (the command type first).</summary>
        public DataTable QueryForDataTable(CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(Connection, sql, cmdParms, commandType);
        }

        /// <summary>The result sets of <paramref name="sql"/> on this instance's database (the command type given).</summary>
        public DataTableSet Query(string sql, CommandType commandType)
        {
            return Ado.Set(Connection, sql, null, commandType);
        }

        /// <summary>The stored procedure on the default connection; its result sets, the first named <paramref name="tableName"/>.</summary>
        public static DataTableSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            DataTableSet set = Ado.Set(connectionString, storedProcName, parameters, CommandType.StoredProcedure);
            if (set.Tables.Count > 0 && !string.IsNullOrEmpty(tableName)) set.Tables[0].TableName = tableName;
            return set;
        }
    }
}
