/*
 * A format item other than {0}, such as {1}, throws FormatException.
 */
namespace Holders
{
    /// <summary>string.Format(format, arg0).</summary>
    public static class SingleArgFormatter
    {
        public static string Format(string format, object arg0) => string.Format(format, arg0);
    }
}
