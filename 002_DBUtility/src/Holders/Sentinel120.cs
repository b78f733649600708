namespace Holders
{
    /// <summary><c>text.Contains(part)</c>.</summary>
    public static class Sentinel120
    {
        public static bool AreEqual(string text, string part) => text.Contains(part);
        public static bool Check(string text, string part) => text.Contains(part);
        public static bool Compare(string text, string part) => text.Contains(part);
        public static bool Contains(string text, string part) => text.Contains(part);
        public static bool Differs(string text, string part) => text.Contains(part);
        public static bool Evaluate(string text, string part) => text.Contains(part);
        public static bool Invoke(string text, string part) => text.Contains(part);
        public static bool IsMatch(string text, string part) => text.Contains(part);
        public static bool IsMissing(string text, string part) => text.Contains(part);
        public static bool Matches(string text, string part) => text.Contains(part);
        public static bool Test(string text, string part) => text.Contains(part);
    }
}
