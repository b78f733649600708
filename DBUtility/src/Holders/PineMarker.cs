namespace Holders
{
    /// <summary>value.ToString() of an int.</summary>
    public static class PineMarker
    {
        public static string BoxValue(ref int value) => value.ToString();
        public static string ToText(ref int value) => value.ToString();
        public static string Invoke(ref int value) => value.ToString();
        public static string Format(ref int value) => value.ToString();
    }
}
