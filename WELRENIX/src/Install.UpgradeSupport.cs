using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WELRENIX
{
    /// <summary>The members of Install that Install.ConstraintsAndIndexes and Install.TableStructure call.</summary>
    public partial class Install
    {
        /// <summary>Version limits of the historical upgrades, in the form UpgradeTableStructure compares ("2.4.0" gives 2400).</summary>
        private const string Version51 = "510";
        private const string Version65 = "650";
        private const string Version165 = "1650";

        /// <summary>The database of the account set registered under a virtual directory ("" when none).</summary>
        private object GetVirtualName(string virtualName)
        {
            DataTable sets = new SetIntercalate().GetDBName("程序", virtualName, false, string.Empty);
            return sets.Rows.Count > 0 ? sets.Rows[0]["name"] : string.Empty;
        }

        /// <summary>The 2.4.0 structure upgrade, Backup\UpgradeTable240.sql.</summary>
        private bool UpgradeTableStructureV240()
        {
            return RunScript("UpgradeTable240");
        }

        /// <summary>Appends a dated entry to a log file.</summary>
        private void WriteLogData(string file, string[] lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.AppendAllText(file, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", lines) + "\r\n", Encoding.UTF8);
        }
    }
}
