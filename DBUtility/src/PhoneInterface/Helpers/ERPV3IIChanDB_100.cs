namespace DBUtility.PhoneInterface
{
    /// <summary>SQL fragments of the phone data package (hidden text: reading one fails, naming it).</summary>
    internal static class ERPV3IIChanDB_100
    {
        public static readonly HiddenTextTable czybtn = new HiddenTextTable("ERPV3IIChanDB_100.czybtn");

        public static string htmlc
        {
            get { return NotInRepository.Text("ERPV3IIChanDB_100.htmlc"); }
        }
    }
}
