using Newtonsoft.Json;

namespace Singletons
{
    public static class DynamicJsonParser
    {
        public static dynamic Invoke(string json) => JsonConvert.DeserializeObject(json);
    }
}
