using Newtonsoft.Json;

namespace Singletons
{
    public static class SingletonHolder13315
    {
        public static dynamic Invoke(string json) => JsonConvert.DeserializeObject(json);
    }
}
