/*
 * Serializes a WebResResult to JSON with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class CDJsonConvert
    {
        public static string SerializeObject(WebResResult result)
        {
            return JsonConvert.SerializeObject(result);
        }
    }
}
