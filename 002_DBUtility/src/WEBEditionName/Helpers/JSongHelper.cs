using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>JSON results of ElvaRex_3.</summary>
    internal static class JSongHelper
    {
        /// <summary>{"success":..,"code":..,"message":..,"errorcode":..,"count":..} as JSON text.</summary>
        public static string ReturnJson(bool success, string code, string message, int errorCode, int count) { return Newtonsoft.Json.JsonConvert.SerializeObject(new { success, code, message, errorcode = errorCode, count }); }
    }
}
