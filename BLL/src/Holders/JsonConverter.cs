using Newtonsoft.Json;

namespace Holders
{
    public static class JsonConverter
    {
        public static string ObjectToJsonString<T>(T model) => JsonConvert.SerializeObject(model);
    }
}
