/*
 * GetValue and Read both pass the install data to Part with the key "FlintMark".
 */
using WELRENIX;

namespace App.Instances
{
    public static class FlintMark
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("FlintMark");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("FlintMark");
    }
}
