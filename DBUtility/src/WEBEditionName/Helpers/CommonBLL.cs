using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Where-text builder of PunchListQuery's reports.</summary>
    internal static class CommonBLL
    {
        /// <summary>The where text with prefix + value + suffix added (the callers double the value's quotes).</summary>
        public static string BindSqlWhere(string where, string prefix, string value, string suffix) { return (where ?? "") + prefix + value + suffix; }

        /// <summary>A helper on the account set.</summary>
        public static DbHelperSQL GetDbHelper(string DBName) { return new DbHelperSQL(DBName); }
    }
}
