namespace Holders
{
    /// <summary>value.ToString().</summary>
    public static class SingletonHolder1332
    {
        public static string Resolve(object value) => value.ToString();

        public static string Get(object value) => value.ToString();

        public static string Invoke(object value) => value.ToString();
    }
}
