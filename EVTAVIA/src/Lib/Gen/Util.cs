using System;
using System.Web;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>Conversions and SQL text of the console pages (DBUtility has a class of this name of its own).</summary>
    public static class Util
    {
        public static int ToInt(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString().Trim(), out result) ? result : 0;
        }

        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The text made safe inside a SQL string literal (quotes doubled).</summary>
        public static string replaceStr(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>A LIKE pattern literal that contains the text: '%text%', with quotes and wildcards escaped.</summary>
        public static string SqlValueForLIKE(string value)
        {
            return "'%" + (value ?? "").Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "%'";
        }

        public static string GetMsg(Exception ex)
        {
            return ex.Message;
        }

        public static string GetQueryString(string name)
        {
            return HttpContext.Current.Request.QueryString[name] ?? "";
        }

        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
