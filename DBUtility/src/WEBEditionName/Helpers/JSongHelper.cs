using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>JSON results of ElvaRex_3.</summary>
    internal static class JSongHelper
    {
        /// <summary>{"success":..,"code":..,"message":..,"errorcode":..,"count":..} as JSON text (no arguments: a success with nothing to report).</summary>
        public static string ReturnJson(bool success = true, string code = "", string message = "", int errorCode = 0, int count = 0) { return Newtonsoft.Json.JsonConvert.SerializeObject(new { success, code, message, errorcode = errorCode, count }); }
    }
}
