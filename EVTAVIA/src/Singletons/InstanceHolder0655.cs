namespace Singletons
{
    public static class InstanceHolder0655
    {
        public static string[] Call(string text, char[] separator) => text.Split(separator);
    }
}
