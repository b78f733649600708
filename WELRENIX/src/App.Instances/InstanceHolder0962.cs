/*
 * GetValue returns whatever data.Part yields for the key "InstanceHolder0962", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder0962
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder0962");
    }
}
