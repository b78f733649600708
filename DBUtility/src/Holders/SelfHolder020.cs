namespace Holders
{
    public static class SelfHolder020
    {
        public static string Format(string format, object[] args) => string.Format(format, args);
    }
}
