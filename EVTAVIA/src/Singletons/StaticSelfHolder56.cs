namespace Singletons
{
    public static class StaticSelfHolder56
    {
        public static string Invoke(string format, object[] args) => string.Format(format, args);
    }
}
