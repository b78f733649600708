/*
 * GetValue and Read each return data.Part for the key "JigSeal", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class JigSeal
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("JigSeal");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("JigSeal");
    }
}
