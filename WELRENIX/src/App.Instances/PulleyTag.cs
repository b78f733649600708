/*
 * GetValue and Read each return data.Part for the key "PulleyTag", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class PulleyTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("PulleyTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("PulleyTag");
    }
}
