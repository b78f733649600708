using System.Diagnostics;

namespace ZenraRo.Helper
{
    public static class CommandAction
    {
        /// <summary>Copies a file with the shell ("copy /y"), hidden; returns the running copy.</summary>
        public static Process CopyFileFromShellEx(string target, string source)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c copy /y \"" + source + "\" \"" + target + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            return Process.Start(info);
        }
    }
}
