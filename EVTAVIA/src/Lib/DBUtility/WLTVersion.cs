using System.Configuration;

namespace DBUtility
{
    /// <summary>The server's version as the login page shows it: appSettings "ServerVersionDate" and "ServerVersion".</summary>
    public static class WLTVersion
    {
        public static string SerVerDate
        {
            get { return ConfigurationManager.AppSettings["ServerVersionDate"] ?? ""; }
        }

        public static string serVer
        {
            get { return ConfigurationManager.AppSettings["ServerVersion"] ?? ""; }
        }
    }
}
