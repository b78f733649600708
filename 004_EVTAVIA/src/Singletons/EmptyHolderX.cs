namespace Singletons
{
    public static class EmptyHolderX
    {
        public static string Invoke(string first, string second) => string.Concat(first, second);
    }
}
