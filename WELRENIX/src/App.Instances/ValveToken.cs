/*
 * GetValue and Read both ask the install data for its "ValveToken" part through Part, which throws
 * KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class ValveToken
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("ValveToken");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("ValveToken");
    }
}
