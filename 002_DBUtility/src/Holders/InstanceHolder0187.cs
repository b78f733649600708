namespace Holders
{
    public static class InstanceHolder0187
    {
        public static int IndexOf(string text, string value) => text.IndexOf(value);
    }
}
