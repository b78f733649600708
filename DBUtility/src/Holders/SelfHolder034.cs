namespace Holders
{
    public static class SelfHolder034
    {
        public static string Build(string[] values) => string.Concat(values);
    }
}
