namespace Singletons
{
    public static class StringArrayFactory
    {
        public static string[] CreateArray(int length) => new string[length];
    }
}
