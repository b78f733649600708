namespace Singletons
{
    public static class SingletonHolder1024
    {
        public static string Invoke(string first, string second, string third) => string.Concat(first, second, third);
    }
}
