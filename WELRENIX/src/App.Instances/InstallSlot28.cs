/*
 * Returns the string data.Part gives for the key "InstallSlot28", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot28
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot28");
    }
}
