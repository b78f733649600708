/*
 * Runs netsh to add an inbound TCP allow rule for PublicClass.port and waits for it to finish.
 */
using System.Diagnostics;

namespace ZenraRo.Core.Helper
{
    public static class OpenPort
    {
        /// <summary>Lets the local server's port through the Windows firewall (netsh rule "ZenraRo &lt;port&gt;").</summary>
        public static bool CloseFirewall()
        {
            ProcessStartInfo info = new ProcessStartInfo("netsh",
                "advfirewall firewall add rule name=\"ZenraRo " + PublicClass.port + "\" dir=in action=allow protocol=TCP localport=" + PublicClass.port)
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                // Only exit code 0 counts as success, and with port 8080 the rule is named ZenraRo
                // 8080.
                return process.ExitCode == 0;
            }
        }
    }
}
