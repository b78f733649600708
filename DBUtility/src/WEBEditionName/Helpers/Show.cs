/*
 * Small string helpers for carload query conditions. add and format only join or format text and
 * escape nothing.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>Small text helpers of WebEditionQueryProvider's carload queries.</summary>
    internal static class Show
    {
        public static bool check(string value, string expected)
        {
            return string.Equals(value, expected);
        }

        public static string add(string where, string fragment)
        {
            // A null where counts as empty, and fragment is appended as given, so it must carry
            // its own leading connector.
            return (where ?? "") + fragment;
        }

        public static bool isEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static string format(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
