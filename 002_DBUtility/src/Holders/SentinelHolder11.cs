namespace Holders
{
    public static class SentinelHolder11
    {
        public static string Concat(string text, char[] trimChars) => text.TrimEnd(trimChars);
    }
}
