/*
 * Fixed key names: each property returns a literal equal to its own name, so Tab5Table returns
 * "Tab5Table" and reading a property gives the same text as writing that literal.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ReadNodesConst that the phone classes read.</summary>
    internal static class ReadNodesConst
    {
        /// <summary>
        /// The getters hold no state and never fail; renaming a property leaves the text it returns
        /// unchanged.
        /// </summary>
        public static string Txt
        {
            get { return "Txt"; }
        }

        public static string Code
        {
            get { return "Code"; }
        }

        public static string W
        {
            get { return "W"; }
        }

        public static string H
        {
            get { return "H"; }
        }

        public static string X1
        {
            get { return "X1"; }
        }

        public static string Y1
        {
            get { return "Y1"; }
        }

        public static string X2
        {
            get { return "X2"; }
        }

        public static string Y2
        {
            get { return "Y2"; }
        }

        public static string Col
        {
            get { return "Col"; }
        }

        public static string Txt1
        {
            get { return "Txt1"; }
        }

        public static string Tab5Table
        {
            get { return "Tab5Table"; }
        }

        public static string Tab8Txt
        {
            get { return "Tab8Txt"; }
        }
    }
}
