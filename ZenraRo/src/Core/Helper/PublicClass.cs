using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// The tool's shared state: the program folder, the SQL Server login, the account set and
    /// virtual directory being worked on, the local server's port and the registration state.
    /// WriteConfig keeps settings in Config\ZenraRo.ini under the program folder; ReadConfig reads them back.
    /// </summary>
    public static class PublicClass
    {
        public static string RunAddress = AppDomain.CurrentDomain.BaseDirectory;
        public static string Path = RunAddress;
        public static string LogPath = System.IO.Path.Combine(RunAddress, "Log") + System.IO.Path.DirectorySeparatorChar;
        public static string FileERR = System.IO.Path.Combine(RunAddress, "Log", "Error") + System.IO.Path.DirectorySeparatorChar;
        public static string RunKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        public static string SystemName = "ZenraRo";
        public static string SystemVersion = typeof(PublicClass).Assembly.GetName().Version.ToString();
        public static string RALMEVELEdition = string.Empty;
        public static string SerVer = string.Empty;
        public static string SerEdition = string.Empty;
        public static string EditionName = string.Empty;

        public static string SqlServer = string.Empty;
        public static string SqlUser = string.Empty;
        public static string SqlPwd = string.Empty;
        public static string SqlDbs = string.Empty;
        public static string VirtualName = string.Empty;

        public static string IsIISsupported = string.Empty;
        public static bool IsEnableIIS;
        public static bool AutomaticDeployment;
        public static bool DatabaseConnectionStatus;
        public static bool WindowMinimizing = true;
        public static bool exit;

        /// <summary>"启用" turns the registration query on.</summary>
        public static string IsZhuCe = string.Empty;
        public static bool RegisteredStatus;
        public static string RegisteredStatusType = string.Empty;

        public static int port = ReadPort();
        public static bool isHttpsChecked;
        public static LocalServer _server;

        /// <summary>Shows the error a step of a page reported; an empty text means no error.</summary>
        public static void DealErrAlert(Page page, string errMsg)
        {
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg, page == null ? SystemName : page.Title ?? SystemName, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>True when the text is an IPv6 address.</summary>
        public static bool IsIPv6(string address)
        {
            IPAddress ip;
            return IPAddress.TryParse(address, out ip) && ip.AddressFamily == AddressFamily.InterNetworkV6;
        }

        /// <summary>Sets key=value in [section] of Config\ZenraRo.ini.</summary>
        public static void WriteConfig(string key, string value, string section)
        {
            string file = System.IO.Path.Combine(RunAddress, "Config", "ZenraRo.ini");
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            int end = lines.FindIndex(start + 1, l => l.TrimStart().StartsWith("["));
            end = end < 0 ? lines.Count : end;
            int at = lines.FindIndex(start + 1, end - start - 1, l => l.Split('=')[0].Trim() == key);
            if (at >= 0)
            {
                lines[at] = key + "=" + value;
            }
            else
            {
                lines.Insert(end, key + "=" + value);
            }
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
        }

        /// <summary>The value of key in [section] of Config\ZenraRo.ini, as WriteConfig wrote it; "" when none.</summary>
        public static string ReadConfig(string key, string section)
        {
            string file = System.IO.Path.Combine(RunAddress, "Config", "ZenraRo.ini");
            string current = null;
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                if (line.TrimStart().StartsWith("["))
                    current = line.Trim();
                else if (current == "[" + section + "]" && line.Split('=')[0].Trim() == key)
                    return line.Substring(line.IndexOf('=') + 1);
            }
            return string.Empty;
        }

        /// <summary>The port saved in Config\Port.xml by the settings window; 80 when none.</summary>
        private static int ReadPort()
        {
            string file = System.IO.Path.Combine(RunAddress, "Config", "Port.xml");
            return File.Exists(file) ? XmlHelper.XmlDeserialize<int>(file) : 80;
        }
    }
}
