namespace Holders
{
    public static class ObjectArrayFactory
    {
        public static object[] CreateArray(int length) => new object[length];

        public static object[] Create(int length) => new object[length];
    }
}
