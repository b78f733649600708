using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DBUtility;

namespace WELRENIX.HistoricalVersion
{
    public static class UpgradeDataBaseHelper
    {
        /// <summary>
        /// Runs a SQL file (GB2312, batches split at GO lines; a relative path is taken from the
        /// program's folder) on the account-set database. A missing file throws.
        /// </summary>
        public static void UpgradeSQLFileDB(string file)
        {
            string script = File.ReadAllText(Path.Combine(Application.StartupPath, file), Encoding.GetEncoding("GB2312"));
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length > 0)
                {
                    DbHelperSQL.ExecuteSql(batch);
                }
            }
        }
    }
}
