namespace Holders
{
    /// <summary>The empty string.</summary>
    public static class BlankText
    {
        public static string Text => string.Empty;
    }
}
