namespace Singletons
{
    public static class ObjectArrayFactory
    {
        public static object[] CreateArray(int length) => new object[length];
    }
}
