/*
 * Serializes any object to JSON text with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class WebSerialHelper
    {
        public static string SerializeObj(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
