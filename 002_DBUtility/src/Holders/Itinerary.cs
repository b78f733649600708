namespace Holders
{
    /// <summary>text.Substring(0, length).</summary>
    public static class Itinerary
    {
        public static string Cut(string text, int length) => text.Substring(0, length);
        public static string Truncate(string text, int length) => text.Substring(0, length);
    }
}
