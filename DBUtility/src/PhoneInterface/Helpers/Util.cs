using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Request parameters and queries of the JY store service.</summary>
    internal static class Util
    {
        /// <summary>Sets one request parameter.</summary>
        public static void AddParameters(Dictionary<string, object> parameters, string name, string value)
        {
            parameters[name] = value;
        }

        internal static class Configs
        {
            /// <summary>The connection string of the account set.</summary>
            public static string GetConnectionString(string dbName)
            {
                return PubConstant.GetConnectionString(dbName);
            }
        }

        internal static class JYDB
        {
            /// <summary>The rows of <paramref name="sql"/> on that connection.</summary>
            public static DataTable SendQueryReturnDataTable(string connectionString, string sql)
            {
                return Ado.Set(connectionString, sql).Tables[0];
            }
        }
    }
}
