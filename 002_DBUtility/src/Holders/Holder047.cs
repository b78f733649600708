namespace Holders
{
    public static class Holder047
    {
        public static string Remove(string value, int startIndex, int count) => value.Remove(startIndex, count);

        public static string Slice(string value, int startIndex, int length) => value.Substring(startIndex, length);
    }
}
