/*
 * GetValue and Read each return data.Part for the key "RouteCoin", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class RouteCoin
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("RouteCoin");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("RouteCoin");
    }
}
