using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The data provider of the base class's stock reports.</summary>
    internal static class BaseService
    {
        public static string GetProviderName() { return "System.Data.SqlClient"; }
    }
}
