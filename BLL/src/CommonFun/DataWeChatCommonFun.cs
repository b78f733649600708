using System;
using System.Collections.Generic;
using System.Data;

namespace RALMEVEL.CommonFun
{
    /// <summary>Tables as the WeChat replies send them.</summary>
    public static class DataWeChatCommonFun
    {
        /// <summary>
        /// One HashObject per row, keyed by the names <paramref name="fieldNames"/> gives the
        /// columns (a column it does not name keeps its own name).
        /// </summary>
        public static RALMEVEL.HashObject.HashObjectList ChangeDataTableToHashobject(IDictionary<string, string> fieldNames, DataTable dt)
        {
            RALMEVEL.HashObject.HashObjectList list = new RALMEVEL.HashObject.HashObjectList();
            foreach (DataRow row in dt.Rows)
            {
                RALMEVEL.HashObject.HashObject hash = new RALMEVEL.HashObject.HashObject();
                foreach (DataColumn column in dt.Columns)
                {
                    string key;
                    if (!fieldNames.TryGetValue(column.ColumnName, out key))
                    {
                        key = column.ColumnName;
                    }
                    hash[key] = row[column] == DBNull.Value ? "" : row[column];
                }
                list.Add(hash);
            }
            return list;
        }
    }
}
