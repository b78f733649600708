using System;

namespace WltKhtWebController
{
    public static class DataSvr
    {
        /// <summary>
        /// The statement that writes a registration row: with a where clause and count set, the
        /// count of the rows it matches; an insert or update needs the table's column list, which is
        /// not in this repository.
        /// </summary>
        public static string MakeWriteSql(string table, string where, bool count)
        {
            if (count && !string.IsNullOrEmpty(where)) return "select count(1) from " + table + " where " + where;
            throw new NotSupportedException("DataSvr.MakeWriteSql: the column list of table '" + table + "' is not in this repository");
        }
    }
}
