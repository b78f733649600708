/*
 * GetValue and Read each return data.Part for the key "LintDisc", with nothing added.
 */
using WELRENIX;

namespace App.Instances
{
    public static class LintDisc
    {
        public static string GetValue(Initial_SQLTableInstallData data) => data.Part("LintDisc");

        public static string Read(Initial_SQLTableInstallData data) => data.Part("LintDisc");
    }
}
