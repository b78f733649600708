using System;
using System.Collections.Generic;
using System.Data;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>Conversions and reply helpers of the sign and KHT queries.</summary>
    internal static class Utils
    {
        public static string ObjToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static string ObjectToStr(object value)
        {
            return ObjToStr(value);
        }

        /// <summary>The whole number in the text; <paramref name="defaultValue"/> when it is none.</summary>
        public static int StrToInt(string value, int defaultValue)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : defaultValue;
        }

        public static int NullToInt(string value, int defaultValue)
        {
            return StrToInt(value, defaultValue);
        }

        public static int ObjToInt(object value)
        {
            return StrToInt(ObjToStr(value), 0);
        }

        public static int ObjectToInt(object value)
        {
            return ObjToInt(value);
        }

        /// <summary>The most rows a list page shows.</summary>
        public static int IntPageMaxRow(int rows)
        {
            return rows;
        }

        /// <summary>The request as JSON text.</summary>
        public static string Serialize(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        /// <summary>The rows from <paramref name="start"/>, at most <paramref name="count"/>, one dictionary each.</summary>
        public static List<Dictionary<string, object>> HashDataTable(DataTable table, int start, int count)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            for (int i = start; i < table.Rows.Count && i < start + count; i++)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                foreach (DataColumn column in table.Columns) item[column.ColumnName] = table.Rows[i].IsNull(column) ? null : table.Rows[i][column];
                list.Add(item);
            }
            return list;
        }

        public static List<Dictionary<string, object>> HashDataTable(DataTable table)
        {
            return HashDataTable(table, 0, table.Rows.Count);
        }

        /// <summary>The reply: its result code, message, detail and data (the hash).</summary>
        public static HashObject HashResult(string code, string message, string detail, string note, HashObject hash)
        {
            return HashObject.ReturnMsg(hash, code, message, detail, note);
        }

        /// <summary>Success code and text of the sign queries' replies.</summary>
        public const string WSResult成功_1 = "1";
        public const string WSResult成功CN = "成功";

        // The sign flags of the three lists (not in this repository: reading one fails, naming it).
        public static string Query_allState { get { return NotInRepository.Text("Utils.Query_allState"); } }
        public static string Query_lsState { get { return NotInRepository.Text("Utils.Query_lsState"); } }
        public static string Query_wfState { get { return NotInRepository.Text("Utils.Query_wfState"); } }
        public static string Query_xsState { get { return NotInRepository.Text("Utils.Query_xsState"); } }

        /// <summary>The caller's session (who and where; not in this repository).</summary>
        public static object GetSessionInfo()
        {
            throw NotInRepository.Rule("Utils.GetSessionInfo");
        }
    }
}
