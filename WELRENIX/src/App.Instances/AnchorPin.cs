/*
 * GetValue and Read both pass the install data to Part with the key "AnchorPin".
 */
using WELRENIX;

namespace App.Instances
{
    public static class AnchorPin
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("AnchorPin");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("AnchorPin");
    }
}
