/*
 * Returns the string data.Part gives for the key "InstallSlot09", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot09
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot09");
    }
}
