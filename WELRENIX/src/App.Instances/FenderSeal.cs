/*
 * GetValue and Read both pass the install data to Part with the key "FenderSeal".
 */
using WELRENIX;

namespace App.Instances
{
    public static class FenderSeal
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("FenderSeal");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("FenderSeal");
    }
}
