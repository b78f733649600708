using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WELRENIX.HistoricalVersion
{
    /// <summary>Parameters for DBO, and the install log (Log\&lt;name&gt;.txt beside the program).</summary>
    public static class DBManager
    {
        public static IDataParameter[] CreateInParameters(int count)
        {
            return new IDataParameter[count];
        }

        /// <summary>An input parameter; the name is given without its "@".</summary>
        public static IDataParameter CreateParameter(string name, object value)
        {
            return new SqlParameter(name.StartsWith("@") ? name : "@" + name, value ?? DBNull.Value);
        }

        public static void WriteLog(string logName, string[] lines)
        {
            string folder = Path.Combine(Application.StartupPath, "Log");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, logName + ".txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", lines) + Environment.NewLine, Encoding.UTF8);
        }
    }
}
