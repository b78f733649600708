using System.Data;

namespace WELRENIX
{
    /// <summary>
    /// The version of an installation as a one-row table, the form WA_ASSIGNED reads.
    /// </summary>
    public static class Version
    {
        public static DataTable ConVertDataTable(Install install)
        {
            DataTable dt = new DataTable("Install");
            dt.Columns.Add("INSTALL_PATH", typeof(string));
            dt.Columns.Add("EDITION_VER", typeof(string));
            dt.Rows.Add(install.InstallPath, typeof(Install).Assembly.GetName().Version.ToString());
            return dt;
        }
    }
}
