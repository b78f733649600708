/*
 * Returns the string data.Part gives for the key "InstallSlot20", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot20
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot20");
    }
}
