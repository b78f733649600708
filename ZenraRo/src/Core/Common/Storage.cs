using System.Collections.Concurrent;

namespace ZenraRo.Core.Common
{
    /// <summary>Values handed from one page to the next, by key.</summary>
    public static class Storage
    {
        private static readonly ConcurrentDictionary<string, object> Items = new ConcurrentDictionary<string, object>();

        public static void SetData(string key, object value)
        {
            Items[key] = value;
        }

        /// <summary>The value under the key, or default(T) when there is none of that type.</summary>
        public static T GetData<T>(string key)
        {
            object value;
            return Items.TryGetValue(key, out value) && value is T ? (T)value : default(T);
        }

        /// <summary>Removes the key; true when it held a T.</summary>
        public static bool DelData<T>(string key)
        {
            object value;
            return Items.TryRemove(key, out value) && value is T;
        }
    }
}
