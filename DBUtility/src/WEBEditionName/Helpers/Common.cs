using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The shared helpers the web editions reach as Common.X: conversions, connections, SQL runs
    /// on a connection. Texts and rules that are not in this repository fail naming themselves.
    /// </summary>
    internal static class Common
    {
        /// <summary>The server-level connection string (appSettings "ConnectionString").</summary>
        public static string GetSqlconnStr()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The name of the table that holds a kind of data; the names are not in this repository.</summary>
        public static string GetDataTableName(object tableType)
        {
            return NotInRepository.Text("Common.GetDataTableName(" + tableType + ")");
        }

        /// <summary>The public base-data table of the web console; its source is not in this repository.</summary>
        public static DataTable GetPubBaseDataWEBTB()
        {
            return NotInRepository.Value<DataTable>("Common.GetPubBaseDataWEBTB");
        }

        /// <summary>The whole number in a value whose digits may be full-width (DBC form first); 0 when it is none.</summary>
        public static int ToDBC_I(object value)
        {
            string text = value == null || value == DBNull.Value ? "" : value.ToString();
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c == '\u3000') sb.Append(' ');
                else if (c >= '\uFF01' && c <= '\uFF5E') sb.Append((char)(c - 0xFEE0));
                else sb.Append(c);
            }
            int result;
            return int.TryParse(sb.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>Conversions (System.Convert).</summary>
        internal static class DataConvert
        {
            public static string ToString(object value)
            {
                return Convert.ToString(value);
            }

            public static int ToInt32(object value)
            {
                return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
            }
        }

        internal static class ConvertHelper
        {
            public static int ToInt32(object value)
            {
                return DataConvert.ToInt32(value);
            }
        }

        /// <summary>SQL on a server connection (the texts name their database themselves).</summary>
        public static readonly NewspaperInfoReader ReadNewspaperInfo = new NewspaperInfoReader();

        internal sealed class NewspaperInfoReader
        {
            /// <summary>The first column of the first row of sql.</summary>
            public object ReadNewspaperInfo(string connection, string DbName, string sql)
            {
                return Ado.Value(connection, sql);
            }

            /// <summary>Runs sql; the number of rows it changed.</summary>
            public int ExecuteNewspaperInfo(string connection, string DbName, string sql)
            {
                return Ado.Exec(connection, sql);
            }

            /// <summary>The uploaded-image rows matching a where text; the query around it is not in this repository.</summary>
            public DataTable ReadNewspaperInfoList(string connection, string DbName, string where)
            {
                return NotInRepository.Value<DataTable>("Common.ReadNewspaperInfo.ReadNewspaperInfoList");
            }
        }

        /// <summary>Connections of the account-set (bill) databases.</summary>
        internal static class StaticClass
        {
            public static string ConnBill(string DBName)
            {
                return DbConnectionProvider.Resolve(DBName);
            }
        }

        internal static class CustomConfigurationManager
        {
            /// <summary>The configured connection (appSettings "ConnectionString").</summary>
            public static string Connection
            {
                get { return DbConnectionProvider.DefaultConnection; }
            }
        }

        internal static class WinDbBaseManage
        {
            /// <summary>Runs sql on the connection; the number of rows it changed.</summary>
            public static int ExecuteSqlWithSQLServer(string connection, string sql)
            {
                return Ado.Exec(connection, sql);
            }
        }

        internal static class PermissionUtil
        {
            /// <summary>The where text limiting a column to a parent's companies; the rule is not in this repository.</summary>
            public static string GetSealWhereStrFromParid(string column, string parid, string table)
            {
                throw NotInRepository.Rule("Common.PermissionUtil.GetSealWhereStrFromParid");
            }
        }
    }
}
