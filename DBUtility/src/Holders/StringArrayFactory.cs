namespace Holders
{
    public static class StringArrayFactory
    {
        public static string[] CreateArray(int length) => new string[length];

        public static string[] Create(int length) => new string[length];
    }
}
