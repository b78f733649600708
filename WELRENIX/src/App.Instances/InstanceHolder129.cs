/*
 * GetValue returns whatever data.Part yields for the key "InstanceHolder129", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder129
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder129");
    }
}
