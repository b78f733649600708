/*
 * Turns a WebResResult into JSON text with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class WebAPIService
    {
        public static string WebMsgResult(WebResResult result)
        {
            return JsonConvert.SerializeObject(result);
        }
    }
}
