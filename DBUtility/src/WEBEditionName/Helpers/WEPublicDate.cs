using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Titles of PunchListQuery's views; not in this repository.</summary>
    internal static class WEPublicDate
    {
        internal static class QueryMD { public static DataTable ViewBuildTitle(object hash) { return NotInRepository.Value<DataTable>("WEPublicDate.QueryMD.ViewBuildTitle"); } }
    }
}
