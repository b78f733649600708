using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL of the customer tag updater.</summary>
    internal sealed class PF
    {
        public string PUB_GetSqlOne(int id, string values) { return Holders.StringResources.GetString(id); }
        /// <summary>The comma-separated values as a quoted SQL list.</summary>
        public string InStr(string values) { return (values ?? "").GetSQLSplit(); }
    }
}
