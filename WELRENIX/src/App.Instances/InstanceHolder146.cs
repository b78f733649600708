/*
 * GetValue and Read both return data.Part for the key "InstanceHolder146"; neither adds other
 * handling.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder146
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder146");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("InstanceHolder146");
    }
}
