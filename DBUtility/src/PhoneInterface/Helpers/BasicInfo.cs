using System.Configuration;

namespace DBUtility.PhoneInterface
{
    /// <summary>The web application's basic settings.</summary>
    internal static class BasicInfo
    {
        internal static class AppSetting
        {
            /// <summary>The configured edition number (appSettings "EditionType"; 0 when it is not set).</summary>
            public static int EditionType
            {
                get
                {
                    int value;
                    return int.TryParse(ConfigurationManager.AppSettings["EditionType"], out value) ? value : 0;
                }
            }
        }
    }
}
