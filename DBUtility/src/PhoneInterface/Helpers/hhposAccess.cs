using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the HH POS edition's Access (.mdb) databases (OLE DB).</summary>
    internal static class hhposAccess
    {
        public static DataTable GetDataTable(string connection, string sql)
        {
            return OleDbHelper.ExecuteDataTable(connection, CommandType.Text, sql);
        }
    }
}
