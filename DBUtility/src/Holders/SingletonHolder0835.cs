namespace Holders
{
    public static class SingletonHolder0835
    {
        public static string Format(string a, string b, string c) => a + b + c;
    }
}
