using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;

namespace WELRENIX.HistoricalVersion
{
    public static class DBO
    {
        /// <summary>True when the account-set database has a row in "&lt;table&gt; where ..." (the caller's text).</summary>
        public static bool Exist(string tableAndWhere, IDataParameter[] parameters)
        {
            object count = DbHelperSQL.GetSingle(DbHelperSQL.connectionString, "SELECT COUNT(1) FROM " + tableAndWhere,
                parameters.Cast<SqlParameter>().ToArray());
            return Convert.ToInt32(count) > 0;
        }
    }
}
