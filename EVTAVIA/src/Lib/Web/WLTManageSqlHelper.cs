using System;

namespace EVTAVIA.Controllers
{
    /// <summary>The DB helper of the payment-code pages (WLTManageController.cs names it DbHelperSQL through an alias).</summary>
    public class WLTManageSqlHelper
    {
        /// <summary>A request value as text (empty when absent).</summary>
        public static string GetString(string value)
        {
            return (value ?? "").Trim();
        }

        /// <summary>Writes one field of a table row: the statement it builds is not in this repository.</summary>
        public int CustomTableEdit(string[] fields)
        {
            throw new NotSupportedException("DbHelperSQL.CustomTableEdit: the statement it builds is not in this repository");
        }
    }
}
