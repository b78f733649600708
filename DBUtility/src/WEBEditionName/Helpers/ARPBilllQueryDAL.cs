using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL bound to an account set, run by ARPBilllQueryDAL.</summary>
    internal sealed class ARPSql
    {
        public string DBName;
        public string Sql;
    }

    /// <summary>Runs SQL on an account set (ElvaRex_3's promotion tables).</summary>
    internal static class ARPBilllQueryDAL
    {
        public static ARPSql CreateARPSql(string DBName, string sql)
        {
            return new ARPSql { DBName = DBName, Sql = sql };
        }

        /// <summary>The first column of the first row.</summary>
        public static object ExecDataReader(ARPSql sql)
        {
            return Ado.Value(sql.DBName, sql.Sql);
        }

        public static DataTable GetDataTableBySql(ARPSql sql)
        {
            return Ado.Set(sql.DBName, sql.Sql).ToDataTable();
        }

        /// <summary>Runs the statement with @names bound to values (names and values in the same order); the number of rows changed.</summary>
        public static int UpdateData(ARPSql sql, string[] names, string[] values = null)
        {
            return Ado.Exec(sql.DBName, sql.Sql, Parameters(names, values));
        }

        /// <summary>The parameters @name = value (null values as DBNull).</summary>
        public static SqlParameter[] Parameters(string[] names, string[] values)
        {
            if (names == null) return new SqlParameter[0];
            return names.Select((n, i) => new SqlParameter(n, (object)(values != null && i < values.Length ? values[i] : null) ?? DBNull.Value)).ToArray();
        }
    }

    /// <summary>Joins SQL with its parameter names.</summary>
    internal static class RManagerHelper
    {
        /// <summary>The SQL as given: its text already names the parameters.</summary>
        public static ARPSql CombinSql(ARPSql sql, string[] names)
        {
            return sql;
        }
    }
}
