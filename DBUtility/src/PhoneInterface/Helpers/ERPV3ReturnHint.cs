namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ERPV3ReturnHint that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ERPV3ReturnHint
    {

        public static string DB_00001 { get { return NotInRepository.Text("ERPV3ReturnHint.DB_00001"); } }

        public static string DB_00002 { get { return NotInRepository.Text("ERPV3ReturnHint.DB_00002"); } }
    }
}
