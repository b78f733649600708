using System.Data;
using System.Windows.Forms;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// Facts about this installation: its folder and the editions its local database (ERPServer.db)
    /// lists.
    /// </summary>
    public static class BaseInformation
    {
        public static DataTable GetEditionList()
        {
            return DbHelperSQLite.Query("SELECT Edition, ShowEditionName, Serial FROM t_Edition").Tables[0];
        }

        public static Install GetInstallPath()
        {
            return new Install { InstallPath = Application.StartupPath };
        }
    }
}
