namespace Singletons
{
    public static class Sentinel093
    {
        public static bool Invoke(string value) => string.IsNullOrEmpty(value);
    }
}
