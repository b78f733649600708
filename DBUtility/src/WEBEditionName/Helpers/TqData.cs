using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Data or history tables of IxreDex_12_0 (the choice rule is not in this repository).</summary>
    internal static class TqData
    {
        public static string GetListDataOrHis(string connection, string tableName, int kind) { throw NotInRepository.Rule("TqData.GetListDataOrHis"); }
    }
}
