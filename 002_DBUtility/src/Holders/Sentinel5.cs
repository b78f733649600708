namespace Holders
{
    public static class Sentinel5
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
        public static string[] Split(string text, char[] separators) => text.Split(separators);
    }
}
