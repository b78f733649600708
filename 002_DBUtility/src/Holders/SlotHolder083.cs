using DBUtility;

namespace Holders
{
    public static class SlotHolder083
    {
        public static PublicClassInfo Create() => new PublicClassInfo();

        public static PublicClassInfo Invoke() => new PublicClassInfo();

        public static PublicClassInfo Call() => new PublicClassInfo();
    }
}
