/*
 * Starts IIS Express as a hidden child process for one site of a given config file. The
 * constructor keeps the port, site name, config path, tray flag and log folder. Start prefers the
 * copy under tbartstacks, falls back to the Program Files install, and does nothing while its
 * earlier process is still running.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// The local web server: IIS Express (tbartstacks\iisexpress.exe, else the installed one) run on
    /// the given apphost.config and site.
    /// </summary>
    public class LocalServer
    {
        private readonly int port;
        private readonly string siteName;
        private readonly string configPath;
        private readonly bool systray;
        private readonly string logPath;
        private Process process;

        public LocalServer(int port, string siteName, string appPoolName, string physicalPath, string configPath, bool systray, bool https, string logPath)
        {
            this.port = port;
            this.siteName = siteName;
            this.configPath = configPath;
            this.systray = systray;
            this.logPath = logPath;
        }

        public void Start()
        {
            // After the earlier process has exited, a new one is launched and replaces the
            // reference.
            if (process != null && !process.HasExited)
            {
                return;
            }
            string exe = Path.Combine(PublicClass.RunAddress, "tbartstacks", "iisexpress.exe");
            if (!File.Exists(exe))
            {
                // The fallback path is not checked, so if neither executable exists Process.Start
                // throws.
                exe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "IIS Express", "iisexpress.exe");
            }
            Directory.CreateDirectory(logPath);
            // With siteName ywyh and systray false this passes /config:"<configPath>" /site:"ywyh"
            // /systray:false, and the log folder becomes the working directory.
            ProcessStartInfo info = new ProcessStartInfo(exe,
                "/config:\"" + configPath + "\" /site:\"" + siteName + "\" /systray:" + systray.ToString().ToLowerInvariant())
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = logPath
            };
            process = Process.Start(info);
        }

        /// <summary>
        /// This only reports the constructor value, because the listening port comes from the site
        /// bindings in the config file.
        /// </summary>
        public int Port
        {
            get { return port; }
        }
    }
}
