/*
 * GetValue and Read both ask the install data for its "WhistleFlag" part through Part, which
 * throws KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class WhistleFlag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("WhistleFlag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("WhistleFlag");
    }
}
