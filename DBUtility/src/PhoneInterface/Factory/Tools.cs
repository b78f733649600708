using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Conversions and small helpers the phone classes share.</summary>
    public static class Tools
    {
        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The whole number in a value; null, DBNull and text that is no number give 0.</summary>
        public static int ConvertToInt(object value)
        {
            int result;
            return int.TryParse(ConvertToString(value).Trim(), out result) ? result : 0;
        }

        /// <summary>The parts of <paramref name="text"/> between the separators (a null text gives none).</summary>
        public static string[] split(string text, string separator)
        {
            return string.IsNullOrEmpty(text) ? new string[0] : text.Split(new[] { separator }, StringSplitOptions.None);
        }

        /// <summary>A one-column table with one row per value.</summary>
        public static DataTable ConvertArrayToDataTable(string columnName, string[] values)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(columnName, typeof(string));
            foreach (string value in values ?? new string[0])
            {
                dt.Rows.Add(value);
            }
            return dt;
        }

        /// <summary>Text helpers.</summary>
        public static class StringPlus
        {
            public static string ObjectToStr(object value)
            {
                return ConvertToString(value);
            }

            /// <summary>The texts of the values joined (null and DBNull give "").</summary>
            public static string ObjSplicing(params object[] values)
            {
                string result = "";
                foreach (object value in values ?? new object[0])
                {
                    result += ConvertToString(value);
                }
                return result;
            }
        }

        /// <summary>Command parameters.</summary>
        public static class DBConvert
        {
            /// <summary>
            /// One input parameter per value, named @p0, @p1, ... in order; a null value is sent
            /// as DBNull (no default value).
            /// </summary>
            public static SqlParameter[] ToDBParamArrayAndNoDefVal(params object[] values)
            {
                values = values ?? new object[] { null };
                SqlParameter[] parameters = new SqlParameter[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    parameters[i] = new SqlParameter("@p" + i, values[i] ?? DBNull.Value);
                }
                return parameters;
            }
        }

        /// <summary>Writes a line to the error log (DBUtility.LogHelper).</summary>
        public static class LogHelper
        {
            public static void createTxt(string text)
            {
                DBUtility.LogHelper.Error(text);
            }
        }
        /// <summary>The rows <paramref name="sql"/> returns on the helper's account set.</summary>
        public static DataTable CreateDataTableHelper(DbHelperSQL helper, string sql)
        {
            return Ado.Set(helper.Connection, sql).Tables[0];
        }

        /// <summary>Codes of the WeChat applet's merchants and their bills.</summary>
        public static class PhoneInterfaceComm
        {
            /// <summary>The merchant bill id of an applet form in a collection.</summary>
            public static string GetMchCrp_Code(string formCode, string collCode)
            {
                throw NotInRepository.Rule("Tools.PhoneInterfaceComm.GetMchCrp_Code");
            }

            /// <summary>The merchant (company) name of an applet company in a collection.</summary>
            public static string GetMchCrp_Code(BasePhoneInterface owner, string comId, string collCode)
            {
                throw NotInRepository.Rule("Tools.PhoneInterfaceComm.GetMchCrp_Code");
            }
        }
    }
}
