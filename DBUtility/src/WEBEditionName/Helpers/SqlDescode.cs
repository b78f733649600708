using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts by key of IxreDex_12_0's loading places (given as they come: the key texts are the SQL).</summary>
    internal sealed class SqlDescode
    {
        private static readonly SqlDescode instance = new SqlDescode();
        public static SqlDescode Instance() { return instance; }
        public string Code(string sql) { return sql; }
    }
}
