using System;
using System.Data;

namespace BLL.Interface
{
    /// <summary>The report-page computation of GetATypeTotalReport.</summary>
    internal static class DataTableHelper
    {
        /// <summary>
        /// The page <paramref name="dt"/> computed by the column settings <paramref name="settingsName"/>,
        /// rows keyed by <paramref name="keyColumn"/>: the settings and the rule are not in this
        /// repository, so this fails naming itself.
        /// </summary>
        public static DataTable ComputeDataTable(string settingsName, DataTable dt, string keyColumn)
        {
            throw new NotSupportedException("DataTableHelper.ComputeDataTable: how this is worked out is not in this repository.");
        }
    }
}
