using System;
using System.IO;

namespace WltKhtWebController
{
    /// <summary>Reads the files of the installation's network-card record (under the application folder).</summary>
    public static class MyWeb
    {
        public static class StrHelp
        {
            public static string toSafeString(object value)
            {
                return value == null ? "" : value.ToString();
            }

            /// <summary>The whole number in the text, or defaultValue.</summary>
            public static int toInt(string value, int defaultValue)
            {
                int result;
                return int.TryParse((value ?? "").Trim(), out result) ? result : defaultValue;
            }
        }

        public static class FileHelp
        {
            /// <summary>The file's text; empty when there is no such file.</summary>
            public static string ReadString(string path)
            {
                return File.Exists(path) ? File.ReadAllText(path) : "";
            }
        }

        public static class Help
        {
            public static string AopPath()
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
    }
}
