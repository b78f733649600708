/*
 * GetValue and Read each return data.Part for the key "PlugSeal", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class PlugSeal
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("PlugSeal");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("PlugSeal");
    }
}
