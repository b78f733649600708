// Stand-in for Lierda.WPFHelper's LogHelper as ZenraRo calls it: appends a dated entry to
// Log\yyyyMMdd.txt under the program folder.
using System;
using System.IO;

namespace Lierda.WPFHelper
{
    public static class LogHelper
    {
        private static readonly object Gate = new object();

        public static void WriteMessage(string title, string[] lines)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            lock (Gate)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + title + Environment.NewLine
                    + string.Join(Environment.NewLine, lines ?? new string[0]) + Environment.NewLine);
            }
        }
    }
}
