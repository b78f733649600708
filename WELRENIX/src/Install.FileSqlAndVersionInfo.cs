using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WELRENIX.HistoricalVersion;

namespace WELRENIX
{
    /// <summary>The members of Install that Install.TableDataAndProcedures and Install.WltSystemDataStructure call.</summary>
    public partial class Install
    {
        /// <summary>Runs the .sql files of a folder listing, from the given index on; a failing file throws.</summary>
        private bool RunFileSql(FileSystemInfo[] files, int start, string editionName)
        {
            for (int i = start; i < files.Length; i++)
            {
                if (files[i] is FileInfo && files[i].Extension.ToLowerInvariant() == ".sql")
                {
                    UpgradeDataBaseHelper.UpgradeSQLFileDB(files[i].FullName);
                }
            }
            return true;
        }

        /// <summary>The head of an UPDATE of the given table; the caller appends the SET list.</summary>
        private string BuildUpdateSql(string table)
        {
            return "UPDATE " + table + " SET ";
        }

        /// <summary>
        /// The version record that registration saved for a virtual directory (APPLICATION\&lt;product
        /// id&gt;.txt beside the program, the id as GetProductPCMACaddress gives it); "" when there is none.
        /// </summary>
        private string GetVersionInfo(string virtualName)
        {
            string file = Path.Combine(Application.StartupPath, "APPLICATION", GetProductPCMACaddress(virtualName) + ".txt");
            return File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8).Trim() : string.Empty;
        }

        /// <summary>The code of the account set registered under a virtual directory ("" when none).</summary>
        private string GetCompanyCode(string virtualName)
        {
            DataTable sets = new SetIntercalate().GetDBName("程序", virtualName, false, string.Empty);
            return sets.Rows.Count > 0 ? sets.Rows[0]["ZTCode"].ToString() : string.Empty;
        }
    }
}
