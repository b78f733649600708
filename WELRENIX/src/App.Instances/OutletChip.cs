/*
 * GetValue and Read each return data.Part for the key "OutletChip", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class OutletChip
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("OutletChip");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("OutletChip");
    }
}
