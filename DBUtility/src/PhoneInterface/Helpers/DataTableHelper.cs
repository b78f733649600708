using System;
using System.Collections.Generic;
using System.Data;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>Rows and tables as reply objects.</summary>
    internal sealed class DataTableHelper
    {
        public static readonly DataTableHelper Instance = new DataTableHelper();

        /// <summary>One reply object: the row's values by column name (DBNull: null).</summary>
        public HashObject RowToHashObject(DataTable table, DataRow row)
        {
            HashObject hash = new HashObject();
            foreach (DataColumn column in table.Columns)
            {
                object value = row[column];
                hash[column.ColumnName] = value == DBNull.Value ? null : value;
            }
            return hash;
        }

        /// <summary>One dictionary (column name to value) per row.</summary>
        public List<Dictionary<string, object>> ToList(DataTable table)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (DataRow row in table.Rows) list.Add(new Dictionary<string, object>(RowToHashObject(table, row)));
            return list;
        }

        /// <summary>One reply object per row.</summary>
        public List<HashObject> TableToHashObjectList(DataTable table)
        {
            List<HashObject> list = new List<HashObject>();
            foreach (DataRow row in table.Rows) list.Add(RowToHashObject(table, row));
            return list;
        }
    }
}
