using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the HH POS edition's Access (.mdb) databases.</summary>
    internal static class AccessHHPos
    {
        /// <summary>The OLE DB connection string up to its data source (the database file's path follows, see WebAccess.AddHHPosKeHuPath).</summary>
        public static StringBuilder GetConnection()
        {
            return new StringBuilder(OleDbHelper.Conn(""));
        }
    }
}
