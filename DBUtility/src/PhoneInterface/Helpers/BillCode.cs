namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BillCode that the phone classes read.</summary>
    internal static class BillCode
    {
        public static string cDeptID
        {
            get { return "cDeptID"; }
        }

        public static string SuppID
        {
            get { return "SuppID"; }
        }

        public static string CustID
        {
            get { return "CustID"; }
        }

        public static string cSOCode
        {
            get { return "cSOCode"; }
        }
    }
}
