namespace Singletons
{
    public static class InstanceHolder1196
    {
        public static string Invoke(string first, string second) => string.Concat(first, second);
    }
}
