/*
 * GetValue and Read both pass the install data to Part with the key "EaselTag".
 */
using WELRENIX;

namespace App.Instances
{
    public static class EaselTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("EaselTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("EaselTag");
    }
}
