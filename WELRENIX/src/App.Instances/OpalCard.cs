/*
 * GetValue and Read each return data.Part for the key "OpalCard", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class OpalCard
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("OpalCard");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("OpalCard");
    }
}
