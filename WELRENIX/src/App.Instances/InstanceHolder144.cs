/*
 * GetValue returns whatever data.Part yields for the key "InstanceHolder144", unchanged.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder144
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder144");
    }
}
