/*
 * Returns the string data.Part gives for the key "InstallSlot06", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstallSlot06
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstallSlot06");
    }
}
