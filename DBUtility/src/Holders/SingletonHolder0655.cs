namespace Holders
{
    public static class SingletonHolder0655
    {
        public static string Replace(string a, string b, string c, string d) => a + b + c + d;
    }
}
