/*
 * GetValue and Read each pass the key "InstanceHolder050", the class's own name, to data.Part and
 * return its string.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder050
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder050");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("InstanceHolder050");
    }
}
