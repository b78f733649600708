using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result table names (each holds its own name).</summary>
    internal static class DataTable_TableNames
    {
        public const string T_TABLE = "T_TABLE";
        public const string T_TABLE_NAME = "T_TABLE_NAME";
        public const string TABLE_TABLE_NAME = "TABLE_TABLE_NAME";
    }
}
