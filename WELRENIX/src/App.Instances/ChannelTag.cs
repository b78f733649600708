/*
 * GetValue and Read both pass the install data to Part with the key "ChannelTag".
 */
using WELRENIX;

namespace App.Instances
{
    public static class ChannelTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("ChannelTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("ChannelTag");
    }
}
