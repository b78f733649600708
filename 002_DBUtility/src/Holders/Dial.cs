namespace Holders
{
    public static class Dial
    {
        public static string Join(string separator, string[] values) => string.Join(separator, values);

        public static string Invoke(string separator, string[] values) => string.Join(separator, values);
    }
}
