using System.Linq;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Column counts of ElvaRex_3's tables.</summary>
    internal static class SQLStringBuilder
    {
        /// <summary>How many of the comma-separated columns the account set's tables have (INFORMATION_SCHEMA).</summary>
        public static int GetCount(string DBName, string columnNames) { var names = (columnNames ?? "").Split(',').Select(c => c.Trim()).Where(c => c.Length > 0).ToArray(); if (names.Length == 0) return 0; var ps = names.Select((c, i) => new SqlParameter("@c" + i, c)).ToArray(); return Convert.ToInt32(Ado.Value(DBName, "select count(*) from INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME in (" + string.Join(",", ps.Select(p => p.ParameterName)) + ")", ps)); }
    }
}
