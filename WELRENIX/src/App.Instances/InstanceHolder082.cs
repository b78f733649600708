/*
 * Read returns whatever data.Part yields for the key "InstanceHolder082", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder082
    {
        public static string Read(Initial_SQLTableInstallData data) => data.Part("InstanceHolder082");
    }
}
