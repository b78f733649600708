using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The current user of the stock jobs (not known to this data layer).</summary>
    internal static class 即时进销存
    {
        public static string 当前用户 { get { return NotInRepository.Text("即时进销存.当前用户"); } }
    }
}
