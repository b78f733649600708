/*
 * Serializes any value to JSON text with Newtonsoft's default settings.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class JSONhelper
    {
        public static string ToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
