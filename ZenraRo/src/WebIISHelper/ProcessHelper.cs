using Microsoft.Win32;

namespace WebIISHelper
{
    public static class ProcessHelper
    {
        /// <summary>
        /// "支持" when IIS 7 or later is installed (the feature named "IIS 7 support" / "IIS 7 支持"),
        /// otherwise "no".
        /// </summary>
        public static string CheckedIsIISSupported(string featureName, string localizedFeatureName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"))
            {
                object major = key == null ? null : key.GetValue("MajorVersion");
                return major is int && (int)major >= 7 ? "支持" : "no";
            }
        }
    }
}
