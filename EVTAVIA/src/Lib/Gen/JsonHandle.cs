/*
 * Serializes a Hashtable as a JSON object, e.g. key "a" with value 1 gives {"a":1}.
 */
using System.Collections;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class JsonHandle
    {
        public static string ReturnJson(Hashtable value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
