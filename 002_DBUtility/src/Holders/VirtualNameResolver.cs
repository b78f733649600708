namespace Holders
{
    public static class VirtualNameResolver
    {
        public static string Create(string dbName, string virtualName) => string.Concat(dbName, virtualName);
    }
}
