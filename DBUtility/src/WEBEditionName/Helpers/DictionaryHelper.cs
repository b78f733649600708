using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Column checks.</summary>
    internal static class DictionaryHelper
    {
        /// <summary>Whether the table has the column (the third argument is unused here).</summary>
public static string IsHaveFieldInDb(string connection, string tableName, int kind) { throw NotInRepository.Rule("DictionaryHelper.IsHaveFieldInDb"); }
    }
}
