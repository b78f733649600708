namespace App_ConstCode
{
    /// <summary>Edition names of the WeChat functions.</summary>
    public static class GlobalConst_DBConstName
    {
        /// <summary>The edition that holds the WeChat users (the web app's setting WeixinUserEdition).</summary>
        public static string Const_LWeixinUserDBConst_Name
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["WeixinUserEdition"] ?? ""; }
        }
    }
}
