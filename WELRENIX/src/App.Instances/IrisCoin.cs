/*
 * GetValue and Read each return data.Part for the key "IrisCoin", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class IrisCoin
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("IrisCoin");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("IrisCoin");
    }
}
