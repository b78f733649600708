namespace Holders
{
    public static class CharArrayFactory
    {
        public static char[] CreateArray(int length) => new char[length];

        public static char[] CreateCharArray(int length) => new char[length];
    }
}
