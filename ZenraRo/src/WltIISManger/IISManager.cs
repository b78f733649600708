/*
 * Both readers parse applicationHost.config afresh on each call through Load, which returns null
 * when the file is absent. ListSite then gives an empty list, and ListApplications gives a table
 * with its five columns but no rows. AppCmd starts appcmd.exe, waits for it, and maps exit code 0
 * to 成功 and any other code to 失败.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace WltIISManger
{
    /// <summary>
    /// Reads the IIS sites and applications from applicationHost.config and changes them with
    /// appcmd.exe (both under %windir%\system32\inetsrv).
    /// </summary>
    public static class IISManager
    {
        /// <summary>
        /// With Windows in C:\Windows, this is C:\Windows\System32\inetsrv.
        /// </summary>
        private static readonly string InetSrv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "inetsrv");

        /// <summary>The names of the IIS sites.</summary>
        public static ArrayList ListSite()
        {
            ArrayList sites = new ArrayList();
            XmlDocument config = Load();
            if (config != null)
            {
                // A site element with no name attribute adds an empty string, because GetAttribute
                // returns "" for a missing attribute.
                foreach (XmlElement site in config.SelectNodes("/configuration/system.applicationHost/sites/site"))
                {
                    sites.Add(site.GetAttribute("name"));
                }
            }
            return sites;
        }

        /// <summary>One row per application: site, path, physical path, pool and bindings.</summary>
        public static DataTable ListApplications()
        {
            DataTable apps = new DataTable("Applications");
            foreach (string column in new[] { "SiteName", "Path", "PhysicalPath", "AppPoolName", "Bindings" })
            {
                apps.Columns.Add(column);
            }
            XmlDocument config = Load();
            if (config == null)
            {
                return apps;
            }
            foreach (XmlElement site in config.SelectNodes("/configuration/system.applicationHost/sites/site"))
            {
                ArrayList bindings = new ArrayList();
                // Bindings are gathered once per site, so every application row of that site
                // carries the same text, e.g. "http *:80:,https *:443:".
                foreach (XmlElement binding in site.SelectNodes("bindings/binding"))
                {
                    bindings.Add(binding.GetAttribute("protocol") + " " + binding.GetAttribute("bindingInformation"));
                }
                foreach (XmlElement app in site.SelectNodes("application"))
                {
                    // The physical path is taken from the application's root virtual directory
                    // (path '/'), and the column stays empty without one. Environment variables
                    // are expanded, so %SystemDrive%\inetpub\wwwroot becomes C:\inetpub\wwwroot.
                    XmlElement root = (XmlElement)app.SelectSingleNode("virtualDirectory[@path='/']");
                    apps.Rows.Add(site.GetAttribute("name"), app.GetAttribute("path"),
                        root == null ? string.Empty : Environment.ExpandEnvironmentVariables(root.GetAttribute("physicalPath")),
                        app.GetAttribute("applicationPool"), string.Join(",", (string[])bindings.ToArray(typeof(string))));
                }
            }
            return apps;
        }

        /// <summary>Runs appcmd.exe with the arguments; 成功 when it exits with 0.</summary>
        public static returnValue AppCmd(string arguments)
        {
            // Starting the exe directly needs UseShellExecute false; CreateNoWindow only takes
            // effect in that mode.
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(InetSrv, "appcmd.exe"), arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
                return process.ExitCode == 0 ? returnValue.成功 : returnValue.失败;
            }
        }

        private static XmlDocument Load()
        {
            string file = Path.Combine(InetSrv, "config", "applicationHost.config");
            if (!File.Exists(file))
            {
                return null;
            }
            // With no resolver, external resources that the file refers to are not loaded. A
            // malformed file makes Load throw, and the exception reaches the caller of ListSite or
            // ListApplications.
            XmlDocument config = new XmlDocument { XmlResolver = null };
            config.Load(file);
            return config;
        }
    }
}
