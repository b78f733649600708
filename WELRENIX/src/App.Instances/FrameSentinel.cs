/*
 * GetValue and Read both pass the install data to Part with the key "FrameSentinel".
 */
using WELRENIX;

namespace App.Instances
{
    public static class FrameSentinel
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("FrameSentinel");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("FrameSentinel");
    }
}
