/*
 * Returns the string data.Part gives for the key "InstallSlot62", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot62
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot62");
    }
}
