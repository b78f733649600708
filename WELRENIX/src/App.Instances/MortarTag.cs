/*
 * GetValue and Read each return data.Part for the key "MortarTag", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class MortarTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("MortarTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("MortarTag");
    }
}
