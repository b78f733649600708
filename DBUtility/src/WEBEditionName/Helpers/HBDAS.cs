using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Helpers bound to an account set.</summary>
    internal static class HBDAS
    {
        /// <summary>A helper on the server connection config with its database set to DBName.</summary>
        public static DbHelperSQL SQL(object config, string DBName) { return DbHelperSQL.Create(config, DBName); }
    }
}
