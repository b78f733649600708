/*
 * Creates a DbContext for an account-set name by passing DBName straight to DbContext.Create.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts on an account set.</summary>
    internal static class db1
    {
        public static DbContext ConStr(string DBName) { return DbContext.Create(DBName); }
    }
}
