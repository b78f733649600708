namespace Holders
{
    public static class SelfHolder061
    {
        public static string Apply(string value, char[] trimChars) => value.TrimStart(trimChars);
    }
}
