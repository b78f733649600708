/*
 * Serialises any value to JSON text with Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class JsonHellper
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
