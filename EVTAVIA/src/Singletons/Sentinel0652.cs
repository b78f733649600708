using Newtonsoft.Json;

namespace Singletons
{
    public static class Sentinel0652
    {
        public static string Invoke(object value) => JsonConvert.SerializeObject(value);
    }
}
