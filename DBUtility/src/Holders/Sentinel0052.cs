namespace Holders
{
    public static class Sentinel0052
    {
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
    }
}
