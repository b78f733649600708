namespace Singletons
{
    public static class InstanceHolder0498
    {
        public static bool Invoke(string first, string second) => first == second;
    }
}
