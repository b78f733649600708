namespace Singletons
{
    public static class StringArrayLengthReader
    {
        public static int GetLength(string[] parts) => parts.Length;
    }
}
