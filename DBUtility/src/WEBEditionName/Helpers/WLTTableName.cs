using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Table names of the add-on's rights tables; not in this repository, each fails naming itself.</summary>
    internal static class WLTTableName
    {
        public static string nf_rightsgroup_addition { get { return NotInRepository.Text("WLTTableName.nf_rightsgroup_addition"); } }
    }
}
