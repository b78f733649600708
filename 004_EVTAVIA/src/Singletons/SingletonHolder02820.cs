namespace Singletons
{
    public static class SingletonHolder02820
    {
        public static string Execute(string text, int startIndex, int length) => text.Substring(startIndex, length);
    }
}
