/*
 * GetValue and Read each return data.Part for the key "IvoryTag", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class IvoryTag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("IvoryTag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("IvoryTag");
    }
}
