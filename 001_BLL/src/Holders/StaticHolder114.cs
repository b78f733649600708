namespace Holders
{
    public static class StaticHolder114
    {
        public static string Invoke(string format, string value) => string.Format(format, value);
    }
}
