using RALMEVEL.HashObject;

namespace Holders
{
    public static class HashObjectHolder
    {
        public static HashObject Hasher => new HashObject();
    }
}
