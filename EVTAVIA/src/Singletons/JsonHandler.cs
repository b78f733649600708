using Newtonsoft.Json;

namespace Singletons
{
    public static class JsonHandler
    {
        public static string CreateMessage(object result) => JsonConvert.SerializeObject(result);
    }
}
