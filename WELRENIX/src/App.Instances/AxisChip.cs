/*
 * GetValue and Read both pass the install data to Part with the key "AxisChip".
 */
using WELRENIX;

namespace App.Instances
{
    public static class AxisChip
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("AxisChip");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("AxisChip");
    }
}
