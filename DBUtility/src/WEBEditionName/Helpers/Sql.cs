using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Named queries of IxreDex_12_0; their texts are not in this repository.</summary>
    internal static class Sql
    {
        public static DataTable QueryForDataTable(BaseWEBEditionName edition, string name, params object[] args) { return NotInRepository.Value<DataTable>("Sql.QueryForDataTable(" + name + ")"); }
    }
}
