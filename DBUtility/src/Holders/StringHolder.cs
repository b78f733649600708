namespace Holders
{
    /// <summary>The empty string.</summary>
    public static class StringHolder
    {
        public static string Text => string.Empty;
    }
}
