using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Helpers bound to an account set.</summary>
    internal static class HBDAS
    {
        public static AccountSetSql SQL(object config, string DBName) { return new AccountSetSql(DBName); }
    }
}
