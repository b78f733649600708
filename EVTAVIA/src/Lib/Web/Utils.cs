using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>Conversions, request values and JSON text the console pages use.</summary>
    public static class Utils
    {
        /// <summary>A request value by name ("" when absent); the first argument names the signed-in user it is read for.</summary>
        public static string GetRequest(string userId, string name)
        {
            HttpContext context = HttpContext.Current;
            return (context == null ? null : context.Request[name]) ?? "";
        }

        public static string ObjToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int ObjToInt(object value)
        {
            int result;
            return int.TryParse(ObjToStr(value).Trim(), out result) ? result : 0;
        }

        public static int ToInt(object value)
        {
            return ObjToInt(value);
        }

        public static string ObjectToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static string getExceptionMsg(Exception ex)
        {
            return ex.Message;
        }

        public static bool IsStrNull(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>Comma-separated ids as a quoted SQL list: a,b gives 'a','b'.</summary>
        public static string GetQueryIDs(string ids)
        {
            return string.Join(",", (ids ?? "").Split(',').Where(s => s.Trim() != "").Select(s => "'" + s.Trim().Replace("'", "''") + "'"));
        }

        /// <summary>Text the program keeps encoded in its own code: not decoded.</summary>
        public static string DBBase64Decode(string value, string key = null)
        {
            throw new NotSupportedException("Utils.DBBase64Decode: text the program hides is not decoded");
        }

        /// <summary>The signed-in user's print team (session "TeamID").</summary>
        public static TeamUser getUser(Controller controller)
        {
            object team = controller.Session == null ? null : controller.Session["TeamID"];
            if (team == null) throw new InvalidOperationException("Utils.getUser: the signed-in user's team (session TeamID) is not known");
            return new TeamUser { TeamID = team.ToString() };
        }

        public class TeamUser
        {
            public string TeamID { get; set; }
        }
    }
}
