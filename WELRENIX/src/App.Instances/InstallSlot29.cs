/*
 * Returns the string data.Part gives for the key "InstallSlot29", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot29
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot29");
    }
}
