namespace Singletons
{
    public static class InstanceHolder1035
    {
        public static string Invoke(ref int value) => value.ToString();
    }
}
