namespace Singletons
{
    public static class DefaultHolder107
    {
        public static string Invoke(string[] parts) => string.Concat(parts);
    }
}
