using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Account-set templates.</summary>
    internal static class SqlHelp
    {
        /// <summary>"use [{0}];" then the statement {1}.</summary>
        public static string PathString() { return "use [{0}];\r\n{1}"; }
    }
}
