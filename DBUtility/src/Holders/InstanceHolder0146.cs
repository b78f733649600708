using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder0146
    {
        public static void Add(Dictionary<string, object> dict, string key, object value) => dict.Add(key, value);

        public static void Put(Dictionary<string, object> dict, string key, object value) => dict.Add(key, value);

        public static void Set(Dictionary<string, object> dict, string key, object value) => dict.Add(key, value);

        public static void Invoke(Dictionary<string, object> dict, string key, object value) => dict.Add(key, value);
    }
}
