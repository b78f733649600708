/*
 * Returns the string data.Part gives for the key "InstanceHolder005", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder005
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder005");
    }
}
