namespace Singletons
{
    public static class SingletonHolder13913
    {
        public static bool Invoke(string first, string second) => first == second;
    }
}
