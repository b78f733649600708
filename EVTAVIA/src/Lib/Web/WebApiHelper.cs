using System;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class WebApiHelper
    {
        public static string ObjectToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>The value as the system type named by typeName ("DateTime", "String", "Int32" ...).</summary>
        public static object CDConvert(ref DateTime value, string typeName)
        {
            Type type = Type.GetType("System." + typeName, false, true);
            return type == null || type == typeof(DateTime) ? (object)value : Convert.ChangeType(value, type);
        }

        /// <summary>The role id mapping of the dispatch-user queries: the mapping is not in this repository.</summary>
        public static string RolesConvert(string roleId)
        {
            throw Lacking.Of("WebApiHelper.RolesConvert");
        }
    }
}
