/*
 * Turns an account-set name into an AccountSetSql through a nested factory: callers get the
 * factory first, then ask it once per database.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Queries of WebEditionQueryProvider's workday job.</summary>
    internal static class CHR
    {
        /// <summary>
        /// Both calls build new objects each time, so nothing is cached or shared between callers.
        /// </summary>
        internal static class Exec { internal sealed class CHRExecFactory { public static CHRExecFactory GetCHRExec() { return new CHRExecFactory(); } public AccountSetSql GetExec(string DBName) { return new AccountSetSql(DBName); } } }
    }
}
