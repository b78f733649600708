/*
 * GetValue and Read each return data.Part for the key "RadishPin", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class RadishPin
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("RadishPin");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("RadishPin");
    }
}
