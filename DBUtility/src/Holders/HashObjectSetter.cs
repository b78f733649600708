using RALMEVEL.HashObject;

namespace Holders
{
    public static class HashObjectSetter
    {
        public static void Set(HashObject hashObject, string key, object value) => hashObject.Add(key, value);
    }
}
