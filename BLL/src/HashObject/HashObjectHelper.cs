using System;
using System.Data;

namespace RALMEVEL.HashObject
{
    /// <summary>Shapes the workshop (manufacturing) replies.</summary>
    public static class HashObjectHelper
    {
        /// <summary>A new, empty reply object.</summary>
        public static HashObject GetReturnResultHashObject()
        {
            return new HashObject();
        }

        public static void SetHashtableValue(HashObject hash, string key, object value)
        {
            hash[key] = value;
        }

        /// <summary>
        /// <paramref name="target"/> filled with the rows of <paramref name="dt"/> and a column
        /// <paramref name="versionColumn"/> holding the time of the query (yyyyMMddHHmmss), the
        /// version the phone app keeps the data under.
        /// </summary>
        public static DataTable SetQueryDataTableVersionColumn(DataTable target, DataTable dt, string versionColumn)
        {
            target.Merge(dt);
            if (!target.Columns.Contains(versionColumn))
            {
                target.Columns.Add(versionColumn, typeof(string));
            }
            string version = DateTime.Now.ToString("yyyyMMddHHmmss");
            foreach (DataRow row in target.Rows)
            {
                row[versionColumn] = version;
            }
            return target;
        }

        /// <summary>A table of the one row <paramref name="row"/> of <paramref name="dt"/>, with a column ServerTime holding <paramref name="time"/>.</summary>
        public static DataTable AddColumnGetNewDataTable(DateTime time, DataTable dt, DataRow row)
        {
            DataTable result = dt.Clone();
            result.ImportRow(row);
            result.Columns.Add("ServerTime", typeof(string));
            result.Rows[0]["ServerTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            return result;
        }
    }
}
