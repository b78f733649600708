namespace DBUtility.PhoneInterface
{
    /// <summary>Result codes and messages of the price-inquiry login (hidden text: reading one fails, naming it).</summary>
    internal static class Config
    {
        public static string RES_CODE_FAIL { get { return NotInRepository.Text("Config.RES_CODE_FAIL"); } }
        public static string RES_CODE_SUCCESS { get { return NotInRepository.Text("Config.RES_CODE_SUCCESS"); } }
        public static string RES_LOGIN_FAILURE { get { return NotInRepository.Text("Config.RES_LOGIN_FAILURE"); } }
        public static string RES_LOGIN_SUPERUPDATE { get { return NotInRepository.Text("Config.RES_LOGIN_SUPERUPDATE"); } }
        public static string RES_PRICE_INQUIRY_EXCEPTION { get { return NotInRepository.Text("Config.RES_PRICE_INQUIRY_EXCEPTION"); } }
    }
}
