using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The ERP account connection.</summary>
    internal static class DbMain
    {
        /// <summary>The server-level connection string that a context binds to an account set.</summary>
        public static string ErpAccounID() { return DbConnectionProvider.DefaultConnection; }
    }
}
