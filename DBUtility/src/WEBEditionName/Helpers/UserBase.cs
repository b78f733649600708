using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The signed-in user of ElvaRex_3's reports (not known to this data layer).</summary>
    internal static class UserBase
    {
        public static string UserCode { get { return NotInRepository.Text("UserBase.UserCode"); } }
    }
}
