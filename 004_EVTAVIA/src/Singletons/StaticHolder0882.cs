namespace Singletons
{
    public static class StaticHolder0882
    {
        public static string Invoke(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
    }
}
