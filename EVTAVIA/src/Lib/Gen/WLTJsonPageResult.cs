/*
 * Serializes the two strings into a JSON object, e.g. code "1" and message "ok" give
 * {"code":"1","message":"ok"}.
 */
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class WLTJsonPageResult
    {
        public static string resultString(string code, string message)
        {
            return JsonConvert.SerializeObject(new { code, message });
        }
    }
}
