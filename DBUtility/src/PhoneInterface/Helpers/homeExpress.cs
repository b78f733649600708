using System.Collections;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The HH edition's phone data package.</summary>
    internal static class homeExpress
    {
        /// <summary>Writes the rows into the phone's SQLite table <paramref name="tableName"/>.</summary>
        public static bool SqliteBulkInsert(DataTable table, string tableName, string connectstr)
        {
            return SQLiteFill.SQLiteDataFill(table, tableName, connectstr);
        }

        public static DownTables CreateTable()
        {
            return new DownTables();
        }

        internal sealed class DownTables
        {
            /// <summary>Every table of the download package (the list is not in this repository).</summary>
            public ArrayList CreateDownTbAll()
            {
                throw NotInRepository.Rule("homeExpress.CreateTable().CreateDownTbAll");
            }
        }
    }
}
