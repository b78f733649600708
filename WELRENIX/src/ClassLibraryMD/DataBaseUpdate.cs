using System;
using System.Data.SqlClient;
using System.Text;
using DBUtility;

namespace ClassLibraryMD
{
    /// <summary>Builds update SQL and writes the upgrade history (SysUpdateHisInfo).</summary>
    public static class DataBaseUpdate
    {
        /// <summary>Appends a fragment to the statement being built and returns the builder.</summary>
        public static StringBuilder sqlzx(StringBuilder sql, string fragment)
        {
            return sql.Append(fragment);
        }

        /// <summary>
        /// Writes one history row: the statement's '{0}' and '{1}' take slots 30 (update type) and 34
        /// (description) as parameters, and 'ZTADD_SRVTIME' becomes the server's time.
        /// </summary>
        public static int InsertUpdateHis(string sql, string[] values)
        {
            string text = sql.Replace("'ZTADD_SRVTIME'", "GETDATE()").Replace("'{0}'", "@UpdateType").Replace("'{1}'", "@Description");
            return DbHelperSQL.ExecuteSql(DbHelperSQL.connectionString, text, new SqlParameter("@UpdateType", values[30] ?? string.Empty),
                new SqlParameter("@Description", values[34] ?? string.Empty));
        }

        /// <summary>The date condition of the login-data update; its text is not in this repository.</summary>
        public static string bw(ref DateTime date, string mode)
        {
            throw new NotSupportedException("DataBaseUpdate.bw(" + mode + "): the condition it builds is not in this repository.");
        }
    }
}
