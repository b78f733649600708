using RALMEVEL.HashObject;

namespace Holders
{
    public static class InternalHolder071
    {
        public static HashObject Create() => new HashObject();
    }
}
