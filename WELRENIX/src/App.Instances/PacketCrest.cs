/*
 * GetValue and Read each return data.Part for the key "PacketCrest", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class PacketCrest
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("PacketCrest");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("PacketCrest");
    }
}
