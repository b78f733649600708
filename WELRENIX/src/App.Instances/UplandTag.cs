/*
 * GetValue and Read both ask the install data for its "UplandTag" part through Part, which throws
 * KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class UplandTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("UplandTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("UplandTag");
    }
}
