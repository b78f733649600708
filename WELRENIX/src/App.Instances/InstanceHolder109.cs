/*
 * GetValue and Read both return data.Part for the key "InstanceHolder109"; neither adds other
 * handling.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder109
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder109");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("InstanceHolder109");
    }
}
