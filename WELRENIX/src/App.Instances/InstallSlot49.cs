/*
 * Returns the string data.Part gives for the key "InstallSlot49", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot49
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot49");
    }
}
