using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL on an account set by name (ElvaRex_3's routes).</summary>
    internal static class ServerBasis
    {
        /// <summary>The first value of sql as text ("" when there is none).</summary>
        public static string GetSingle(string DBName, string sql)
        {
            return Convert.ToString(Ado.Value(DBName, sql));
        }

        public static int ExecuteSql(string DBName, string sql)
        {
            return Ado.Exec(DBName, sql);
        }

        /// <summary>The number the count query returns.</summary>
        public static int GetTotalNumber(string DBName, string sql)
        {
            return Convert.ToInt32(Ado.Value(DBName, sql) ?? 0);
        }

        public static DataTable GetDataTable(string DBName, string sql)
        {
            return Ado.Set(DBName, sql).ToDataTable();
        }
    }
}
