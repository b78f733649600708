using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of WebEditionQueryProvider's carload views.</summary>
    internal static class StrKeyWords
    {
        /// <summary>The account set's connection (the text of the query does not change it).</summary>
        public static string GetCommonCarLoadSourceBillBodyView(string DBName, string sql) { return DbConnectionProvider.Resolve(DBName); }
    }
}
