namespace Holders
{
    public static class SingletonHolder0746
    {
        public static string Join(string a, string b) => a + b;
    }
}
