using System.Linq;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL list text.</summary>
    internal static class StringRestore
    {
        /// <summary>The separated values each put between the symbol: a,b with ' and , gives 'a','b'.</summary>
        public static string Addsymbol(string values, string symbol, string separator) { return string.Join(separator, (values ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(v => symbol + v + symbol)); }
    }
}
