/*
 * GetValue returns whatever data.Part yields for the key "InstanceHolder0662", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder0662
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder0662");
    }
}
