/*
 * GetValue and Read each return data.Part for the key "TraceDisc", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class TraceDisc
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("TraceDisc");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("TraceDisc");
    }
}
