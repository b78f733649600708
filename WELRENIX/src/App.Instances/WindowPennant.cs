/*
 * GetValue and Read both ask the install data for its "WindowPennant" part through Part, which
 * throws KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class WindowPennant
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("WindowPennant");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("WindowPennant");
    }
}
