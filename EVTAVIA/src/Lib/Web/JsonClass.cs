/*
 * Serialises any value with Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class JsonClass
    {
        public static string toJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
