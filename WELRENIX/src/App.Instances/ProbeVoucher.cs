/*
 * GetValue and Read each return data.Part for the key "ProbeVoucher", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class ProbeVoucher
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("ProbeVoucher");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("ProbeVoucher");
    }
}
