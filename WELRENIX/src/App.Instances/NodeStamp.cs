/*
 * GetValue and Read each return data.Part for the key "NodeStamp", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class NodeStamp
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("NodeStamp");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("NodeStamp");
    }
}
