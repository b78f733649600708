/*
 * GetValue and Read each return data.Part for the key "NimbusSeal", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class NimbusSeal
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("NimbusSeal");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("NimbusSeal");
    }
}
