using System.Collections.Generic;

namespace Holders
{
    public static class SharedHolder53
    {
        public static void Write(Dictionary<string, object> dict, string key, object value) => dict.Add(key, value);
    }
}
