/*
 * Returns the string data.Part gives for the key "InstanceHolder0142", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder0142
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder0142");
    }
}
