/*
 * Tests whether text parses as a 64-bit whole number, through one shared StringOpt instance.
 */
namespace DBUtility.WEBEditionName
{
    internal static class Old
    {
        internal static class GForm
        {
            internal sealed class StringOpt
            {
                /// <summary>
                /// The class keeps no state, so the one instance serves every caller.
                /// </summary>
                public static readonly StringOpt Instance = new StringOpt();

                /// <summary>Whether the text is a whole number.</summary>
                public bool IsNumber(string value)
                {
                    long n;
                    // Null becomes empty text and fails; spaces are trimmed, so " 42 " passes,
                    // while "4.2" and values beyond long's range fail.
                    return long.TryParse((value ?? "").Trim(), out n);
                }
            }
        }
    }
}
