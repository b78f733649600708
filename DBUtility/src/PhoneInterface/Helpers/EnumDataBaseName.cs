/*
 * Hands out fourteen fixed name strings through static read-only properties. Every getter returns
 * a literal equal to its own property name, and there is no shared state and no required order of
 * calls.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of EnumDataBaseName that the phone classes read.</summary>
    internal static class EnumDataBaseName
    {
        public static string MainData
        {
            get { return "MainData"; }
        }

        public static string ProUnit
        {
            get { return "ProUnit"; }
        }

        public static string ProType2
        {
            get { return "ProType2"; }
        }

        public static string KeHu
        {
            get { return "KeHu"; }
        }

        public static string KuCun
        {
            get { return "KuCun"; }
        }

        public static string ShouKuan
        {
            get { return "ShouKuan"; }
        }

        public static string SaleOrder
        {
            get { return "SaleOrder"; }
        }

        public static string Cabinet
        {
            get { return "Cabinet"; }
        }

        public static string CabinetDetail
        {
            get { return "CabinetDetail"; }
        }

        public static string AssignmentType
        {
            get { return "AssignmentType"; }
        }

        public static string KindList
        {
            get { return "KindList"; }
        }

        public static string LittleData
        {
            get { return "LittleData"; }
        }

        public static string JiChu
        {
            get { return "JiChu"; }
        }

        /// <summary>
        /// ProType and ProType2 are separate values, and "ProType" is a prefix of "ProType2", so
        /// callers must compare the whole text.
        /// </summary>
        public static string ProType
        {
            get { return "ProType"; }
        }
    }
}
