/*
 * GetValue and Read both return data.Part for the key "InstanceHolder1072"; neither adds other
 * handling.
 */
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder1072
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("InstanceHolder1072");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("InstanceHolder1072");
    }
}
