/*
 * GetValue and Read both pass the install data to Part with the key "IndexCookie".
 */
using WELRENIX;

namespace App.Instances
{
    public static class IndexCookie
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("IndexCookie");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("IndexCookie");
    }
}
