using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL runs of PunchListQuery's reports.</summary>
    internal sealed class Gandd
    {
        /// <summary>The first result table of sql on the account set.</summary>
        public DataTable SQLReturnDS(string DBName, string sql) { return Ado.Set(DBName, sql).ToDataTable(); }
    }
}
