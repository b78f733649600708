namespace Singletons
{
    public static class CharArrayFactory
    {
        public static char[] CreateArray(int length) => new char[length];
    }
}
