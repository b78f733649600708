/*
 * GetValue and Read each return data.Part for the key "TagEmblem", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class TagEmblem
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("TagEmblem");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("TagEmblem");
    }
}
