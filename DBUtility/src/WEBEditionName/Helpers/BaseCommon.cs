using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The client address of a request (not known to this data layer).</summary>
    internal static class BaseCommon
    {
        public static string IPAddress { get { return NotInRepository.Text("BaseCommon.IPAddress"); } }
    }
}
