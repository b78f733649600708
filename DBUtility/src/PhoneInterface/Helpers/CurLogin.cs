namespace DBUtility.PhoneInterface
{
    /// <summary>The logged-in user of the web session (not available to the phone service: reading it fails, naming it).</summary>
    internal static class CurLogin
    {
        public static string LoginID { get { return NotInRepository.Text("CurLogin.LoginID"); } }
        public static string CompanyCode { get { return NotInRepository.Text("CurLogin.CompanyCode"); } }
        public static string UGroupCode { get { return NotInRepository.Text("CurLogin.UGroupCode"); } }
    }
}
