/*
 * GetValue and Read both ask the install data for its "ZoneCrest" part through Part, which throws
 * KeyNotFoundException naming it.
 */
using WELRENIX;

namespace App.Instances
{
    public static class ZoneCrest
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("ZoneCrest");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("ZoneCrest");
    }
}
