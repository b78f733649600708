namespace Holders
{
    public static class Sentinel0443
    {
        public static bool AreEqual(string a, string b) => string.Equals(a, b);
        public static bool Check(string a, string b) => string.Equals(a, b);
        public static bool Contains(string a, string b) => string.Equals(a, b);
        public static bool Invoke(string a, string b) => string.Equals(a, b);
        public static bool Matches(string a, string b) => string.Equals(a, b);
    }
}
