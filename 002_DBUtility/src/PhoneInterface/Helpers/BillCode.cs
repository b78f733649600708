namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BillCode that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class BillCode
    {
        public static string cDeptID
        {
            get { return NotInRepository.Value<string>("BillCode.cDeptID"); }
        }

        public static string SuppID
        {
            get { return NotInRepository.Value<string>("BillCode.SuppID"); }
        }

        public static string CustID
        {
            get { return NotInRepository.Value<string>("BillCode.CustID"); }
        }

        public static string cSOCode
        {
            get { return NotInRepository.Value<string>("BillCode.cSOCode"); }
        }
    }
}
