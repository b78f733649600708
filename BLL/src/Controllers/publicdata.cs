using System.Configuration;
using System.Data;
using DBUtility;

namespace BLL
{
    /// <summary>Settings and tables of the platform database, as the registration page reads them.</summary>
    public class publicdata
    {
        /// <summary>An appSettings value ("" when it is not set).</summary>
        public static string SelectWebConfig(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>The rows of the table that meet the condition (SQL text the caller builds).</summary>
        public static DataTable GetTableInfoByWhere(string table, string where)
        {
            return GetTableInfoBySql("select * from " + table + (string.IsNullOrEmpty(where) ? "" : " where " + where));
        }

        public static DataTable GetTableInfoBySql(string sql)
        {
            return DbHelperSQL.Query(PubConstant.ConnectionString, sql).Tables[0];
        }
    }
}
