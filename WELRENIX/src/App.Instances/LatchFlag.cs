/*
 * GetValue and Read each return data.Part for the key "LatchFlag", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class LatchFlag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("LatchFlag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("LatchFlag");
    }
}
