using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Helpers bound to an account set.</summary>
    internal sealed class SqlConText
    {
        public DbHelperSQL GetDBHelperSQL_DataExchange_WithDB(string DBName) { return new DbHelperSQL(DBName); }
    }
}
