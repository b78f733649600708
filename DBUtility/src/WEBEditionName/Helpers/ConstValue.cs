using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result keys of ElvaRex_3's report dictionaries.</summary>
    internal static class ConstValue
    {
        public const string returnData = "returnData";

        /// <summary>The server connection of the sale-type report.</summary>
        public static string GetConnectionSQL() { return DbConnectionProvider.DefaultConnection; }
    }
}
