using System.Data;
using System.Web;
using DBUtility;

namespace WltKhtWebController
{
    /// <summary>The installation's registration tables (web_registinfo, web_editionandmartket) on the platform database.</summary>
    public static class Functions
    {
        public static string ConnectionString
        {
            get { return PubConstant.ConnectionString; }
        }

        public static DbContext GetDbContext(string connectionString, HttpContext context)
        {
            return new DbContext(connectionString);
        }

        /// <summary>The NAME of the row of table whose CODE is code; the code itself when there is none.</summary>
        public static string GetNameByCode(string code, string table)
        {
            object name = DbHelperSQL.GetSingle(ConnectionString, "select NAME from " + table + " where CODE=@code",
                new System.Data.SqlClient.SqlParameter("@code", code ?? ""));
            return name == null || name == System.DBNull.Value ? code : name.ToString();
        }
    }
}
