/*
 * Returns the string data.Part gives for the key "InstanceHolder006", this class's name.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder006
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder006");
    }
}
