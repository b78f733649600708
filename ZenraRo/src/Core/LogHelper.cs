/*
 * Appends timestamped entries to a log file for each day through one shared instance, and a lock
 * serializes the writes.
 */
using System;
using System.IO;
using ZenraRo.Core.Helper;

namespace ZenraRo.Core
{
    /// <summary>The tool's log: one file a day, yyyyMMdd.txt, in PublicClass.LogPath.</summary>
    public class LogHelper
    {
        private static readonly object Gate = new object();

        public static LogHelper Log { get; } = new LogHelper();

        public void WriteLog(string name, string[] lines)
        {
            // The static lock keeps entries written from different threads at the same time from
            // mixing in the file.
            lock (Gate)
            {
                Directory.CreateDirectory(PublicClass.LogPath);
                // An entry is a header line with the time and the name, then one line per element;
                // null lines leave only the header.
                File.AppendAllText(Path.Combine(PublicClass.LogPath, DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + name + Environment.NewLine
                    + string.Join(Environment.NewLine, lines ?? new string[0]) + Environment.NewLine);
            }
        }
    }
}
