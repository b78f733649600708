using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The signed-in user of WebEditionQueryProvider (not known to this data layer).</summary>
    internal static class SystemInfo
    {
        public static string UserCode { get { return NotInRepository.Text("SystemInfo.UserCode"); } }
        public static string UserRoleID { get { return NotInRepository.Text("SystemInfo.UserRoleID"); } }
    }
}
