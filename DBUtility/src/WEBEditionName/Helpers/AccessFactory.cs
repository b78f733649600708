using System.Data;
using System.Data.OleDb;
using System.IO;

namespace DBUtility.WEBEditionName
{
    /// <summary>The base class's local (Access) databases: one file per account set in Global.DBFilePath.</summary>
    internal static class AccessFactory
    {
        public static readonly AccessDatabases DBaccess = new AccessDatabases();

        internal sealed class AccessDatabases
        {
            /// <summary>A context on the Access file folder/DBName.mdb (OLE DB, ACE provider; Windows only).</summary>
            public DbContext openDB(string folder, string DBName)
            {
                string file = Path.Combine(folder, DBName + ".mdb");
                return new DbContext(new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file));
            }
        }
    }

    /// <summary>Statements on a context, under the names the base class's Access jobs use.</summary>
    internal static class AccessContextExtensions
    {
        /// <summary>Runs the statement; the number of rows it changed.</summary>
        public static int SaveData(this DbContext context, string sql)
        {
            return context.ExecuteNonQuery(sql);
        }
    }
}
