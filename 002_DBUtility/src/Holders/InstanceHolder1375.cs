namespace Holders
{
    public static class InstanceHolder1375
    {
        public static string Read(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }
}
