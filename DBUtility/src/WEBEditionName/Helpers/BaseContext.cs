using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of the base class's stock reports.</summary>
    internal static class BaseContext
    {
        public static DbContext CreateEntitys(string providerName, string DBName) { return DbContext.Create(DBName); }
    }
}
