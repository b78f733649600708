namespace Holders
{
    public static class StringEqualityChecker
    {
        public static bool Matches(string a, string b) => a == b;
    }
}
