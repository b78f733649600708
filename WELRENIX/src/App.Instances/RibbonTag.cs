/*
 * GetValue and Read each return data.Part for the key "RibbonTag", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class RibbonTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("RibbonTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("RibbonTag");
    }
}
