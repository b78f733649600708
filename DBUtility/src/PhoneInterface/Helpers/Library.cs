/*
 * Printf passes its format and arguments straight to string.Format, which throws FormatException
 * when a placeholder lacks an argument.
 */
namespace DBUtility.PhoneInterface
{
    internal static class Library
    {
        internal static class String
        {
            /// <summary>string.Format.</summary>
            public static string Printf(string format, params object[] args)
            {
                return string.Format(format, args);
            }
        }
    }
}
