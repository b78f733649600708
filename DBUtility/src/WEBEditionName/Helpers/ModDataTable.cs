/*
 * Returns the first table of a result set.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Tables from results.</summary>
    internal static class ModDataTable
    {
        /// <summary>
        /// A set with no tables throws here.
        /// </summary>
        public static DataTable ToDataTable(DataSet set) { return set.Tables[0]; }
    }
}
