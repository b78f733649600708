using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL list text.</summary>
    internal static class DBHelperCom
    {
        /// <summary>The separated values each put between the symbol: a,b with ' and , gives 'a','b'.</summary>
        public static string GetSetLimitValue(string values, string symbol, string separator) { return StringRestore.Addsymbol(values, symbol, separator); }
    }
}
