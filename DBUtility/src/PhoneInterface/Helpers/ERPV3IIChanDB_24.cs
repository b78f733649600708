namespace DBUtility.PhoneInterface
{
    /// <summary>SQL fragments of the phone data package (hidden text: reading one fails, naming it).</summary>
    internal static class ERPV3IIChanDB_24
    {
        public static readonly HiddenTextTable html2 = new HiddenTextTable("ERPV3IIChanDB_24.html2");

        public static string htmlc
        {
            get { return NotInRepository.Text("ERPV3IIChanDB_24.htmlc"); }
        }
    }
}
