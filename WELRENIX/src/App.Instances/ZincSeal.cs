/*
 * GetValue and Read both ask the install data for its "ZincSeal" part through Part, which throws
 * KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class ZincSeal
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("ZincSeal");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("ZincSeal");
    }
}
