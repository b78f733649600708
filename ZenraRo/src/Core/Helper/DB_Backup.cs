using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DBUtility;

namespace ZenraRo.Core.Helper
{
    /// <summary>Runs the upgrade scripts left in a folder on the tool's database (DbHelperSQL.connectionStringtext, which the start restores).</summary>
    public static class DB_Backup
    {
        /// <summary>
        /// Runs every *.sql file of the folder in name order (GB2312, batches split at GO lines) and
        /// deletes each file that ran; false at the first failure, which is logged.
        /// </summary>
        public static bool ExecSql(string folder)
        {
            string[] files = Directory.GetFiles(folder, "*.sql");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                try
                {
                    string script = File.ReadAllText(file, Encoding.GetEncoding("GB2312"));
                    foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length > 0)
                        {
                            DbHelperSQL.ExecuteSql(DbHelperSQL.connectionStringtext, batch);
                        }
                    }
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    ZenraRo.Core.LogHelper.Log.WriteLog("DB_Backup.ExecSql", new[] { file, ex.Message });
                    return false;
                }
            }
            return true;
        }
    }
}
