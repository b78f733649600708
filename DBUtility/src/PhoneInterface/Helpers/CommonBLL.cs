using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers of the HHERP H5 edition's goods queries and phone data package.</summary>
    internal static class CommonBLL
    {
        /// <summary>Writes the rows into the phone's SQLite table <paramref name="tableName"/>.</summary>
        public static bool WriteMyData(DataTable table, string tableName, string connectstr)
        {
            return SQLiteFill.SQLiteDataFill(table, tableName, connectstr);
        }

        /// <summary><paramref name="where"/> and "table.column = 'value'" (quotes doubled).</summary>
        public static string AddWhere(string where, string table, string value, string column)
        {
            return where + " and " + table + "." + column + " = '" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>The goods list of a JSON search (the query it builds is not in this repository).</summary>
        public static DataTable python3_GetList(string where, string alias, string dbName, string search, string table)
        {
            throw NotInRepository.Rule("CommonBLL.python3_GetList");
        }

        /// <summary>The serial number as a return bill of that type stores it (the rule is not in this repository).</summary>
        public static string python3_serialString(string dbName, string serial, string orderType)
        {
            throw NotInRepository.Rule("CommonBLL.python3_serialString");
        }
    }
}
