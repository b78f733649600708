namespace Singletons
{
    public static class SingletonHolder12912
    {
        public static string Execute(string text, char[] trimChars) => text.Trim(trimChars);
    }
}
