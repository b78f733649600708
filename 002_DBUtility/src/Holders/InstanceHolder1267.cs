namespace Holders
{
    public static class InstanceHolder1267
    {
        public static string Combine(string a, string b) => string.Concat(a, b);
        public static string Wrap(string a, string b) => string.Concat(a, b);
    }
}
