/*
 * GetValue and Read are the same expression: both call data.Part with the key "BufferModeFlag".
 */
using WELRENIX;

namespace App.Instances
{
    public static class BufferModeFlag
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("BufferModeFlag");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("BufferModeFlag");
    }
}
