namespace DBUtility.PhoneInterface
{
    /// <summary>Result codes and messages of the price-inquiry login (RES_LOGIN_SUPERUPDATE is hidden text: reading it fails, naming it).</summary>
    internal static class Config
    {
        public static string RES_CODE_FAIL { get { return "1"; } }
        public static string RES_CODE_SUCCESS { get { return "0"; } }
        public static string RES_LOGIN_FAILURE { get { return "登录失败"; } }
        public static string RES_LOGIN_SUPERUPDATE { get { return NotInRepository.Text("Config.RES_LOGIN_SUPERUPDATE"); } }
        public static string RES_PRICE_INQUIRY_EXCEPTION { get { return "查询价格出错"; } }
    }
}
