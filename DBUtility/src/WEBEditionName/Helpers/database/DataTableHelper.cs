using System.Data;

namespace DBUtility.database
{
    /// <summary>Tables read from the account file database (WebEditionQueryProvider's "using static").</summary>
    internal static class DataTableHelper
    {
        /// <summary>
        /// The rows as the account-file form of the table. The callers hand the result on
        /// unchanged and no conversion rule is in this repository, so the table is returned as read.
        /// </summary>
        public static DataTable DTToAccfileDT(DataTable table)
        {
            return table;
        }
    }
}
