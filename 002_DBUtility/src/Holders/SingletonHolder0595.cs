namespace Holders
{
    public static class SingletonHolder0595
    {
        public static bool AreEqual(string a, string b) => a == b;
    }
}
