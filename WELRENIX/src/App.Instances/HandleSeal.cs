/*
 * GetValue and Read both pass the install data to Part with the key "HandleSeal".
 */
using WELRENIX;

namespace App.Instances
{
    public static class HandleSeal
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("HandleSeal");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("HandleSeal");
    }
}
