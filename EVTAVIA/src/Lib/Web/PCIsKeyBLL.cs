using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace EVTAVIA.Controllers
{
    /// <summary>The server's network-card address, which registration is bound to.</summary>
    public static class PCIsKeyBLL
    {
        public static bool IsMacAddress(string value)
        {
            return value != null && Regex.IsMatch(value, "^([0-9A-Fa-f]{2}[-:]?){5}[0-9A-Fa-f]{2}$");
        }

        /// <summary>The address of the first network card that is up (empty when there is none).</summary>
        public static string PCMACaddressKHT
        {
            get
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
        }
    }
}
