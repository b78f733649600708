using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Select fields of WebEditionQueryProvider's carload lists; not in this repository.</summary>
    internal static class DataFunc
    {
        public static string[] GetSelectField(BaseWEBEditionName edition, string DBName) { return NotInRepository.Value<string[]>("DataFunc.GetSelectField"); }
    }
}
