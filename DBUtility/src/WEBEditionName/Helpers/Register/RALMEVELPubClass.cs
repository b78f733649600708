using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;

namespace DBUtility
{
    /// <summary>Settings and the machine description that the product registration check uses.</summary>
    internal static class RALMEVELPubClass
    {
        /// <summary>
        /// The server's hardware description the registration is bound to: the machine name and the
        /// physical addresses of its running network adapters.
        /// </summary>
        public static string PCHardWareInfo
        {
            get
            {
                string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(a => a.Length > 0)
                    .OrderBy(a => a));
                return System.Environment.MachineName + "|" + macs;
            }
        }

        /// <summary>An appSettings value; an error names the key when it is not set.</summary>
        public static string GetAppSetting(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null) throw new ConfigurationErrorsException("Web.config has no appSettings entry \"" + key + "\".");
            return value;
        }
    }
}
