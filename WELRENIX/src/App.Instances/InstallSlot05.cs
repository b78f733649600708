/*
 * Returns the string data.Part gives for the key "InstallSlot05", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot05
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot05");
    }
}
