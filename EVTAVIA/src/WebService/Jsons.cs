using Newtonsoft.Json.Linq;

namespace EVTAVIA
{
    /// <summary>
    /// The replies of the visit, version and test methods: {"State":…,"Value":…,"Message":…} and,
    /// where the method hands over data (already JSON, from WriteSite), "Data" holding it as it is.
    /// </summary>
    public static class Jsons
    {
        /// <summary>The message of a request the method will not serve.</summary>
        public const string Error_Message = "请求参数错误";

        /// <summary>The reply to a request that lacks what the method needs, or that the method failed on.</summary>
        public static string Error_Access
        {
            get { return WriteObjectJson("false", "", "访问失败"); }
        }

        public static string WriteObjectJson(string state, string value, string message)
        {
            return WriteObjectJson(state, value, message, null);
        }

        public static string WriteObjectJson(string state, string value, string message, string data)
        {
            JObject reply = new JObject { { "State", state }, { "Value", value }, { "Message", message } };
            if (data != null)
            {
                reply.Add("Data", new JRaw(data));
            }
            return reply.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>A reply whose data is an object (a business reply): "Data" holds it as JSON.</summary>
        public static string WriteObjectJson(string state, string value, string message, object data)
        {
            return WriteObjectJson(state, value, message, data == null ? null : WriteSite(data));
        }

        /// <summary>The data of a reply as JSON.</summary>
        public static string WriteSite(object data)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(data);
        }
    }
}
