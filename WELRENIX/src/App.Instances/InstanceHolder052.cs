/*
 * GetValue and Read each pass the key "InstanceHolder052", the class's own name, to data.Part and
 * return its string.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder052
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder052");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("InstanceHolder052");
    }
}
