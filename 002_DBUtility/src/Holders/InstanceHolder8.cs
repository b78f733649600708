namespace Holders
{
    public static class InstanceHolder8
    {
        public static bool Check(string value) => string.IsNullOrEmpty(value);
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
        public static bool IsEmpty(string value) => string.IsNullOrEmpty(value);
    }
}
