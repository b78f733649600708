using System.Data;

namespace DBUtility.WEBEditionName
{
    internal sealed class CMBD_17_0
    {
        /// <summary>The text that puts the account set in front of a query: "use [DbName]; ".</summary>
        public string checkCurrDbId(string DbName)
        {
            return "use [" + (DbName ?? "").Replace("]", "]]") + "]; ";
        }
    }

    internal static class DBCallCommon
    {
        /// <summary>The rows of sql on the default connection (the text selects its database itself).</summary>
        public static DataTable GetDTUseSqlControl(string sql, object parameters)
        {
            return Ado.Set(DbConnectionProvider.DefaultConnection, sql).ToDataTable();
        }
    }
}
