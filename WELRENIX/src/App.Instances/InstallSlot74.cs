/*
 * Returns the string data.Part gives for the key "InstallSlot74", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot74
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot74");
    }
}
