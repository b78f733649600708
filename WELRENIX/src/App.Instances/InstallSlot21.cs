/*
 * Returns the string data.Part gives for the key "InstallSlot21", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot21
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot21");
    }
}
