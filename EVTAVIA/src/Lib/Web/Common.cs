using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The web app's common helpers (JSON answers, login check, SQL list text, the encrypted DB
    /// account cookie). DBUtility has classes of this name of its own, internal to it; in the
    /// controllers' namespace this one is found first.
    /// </summary>
    public static class Common
    {
        /// <summary>The platform connection string (appSettings "ConnectionString").</summary>
        public static string ConnectionString
        {
            get { return DBUtility.PubConstant.ConnectionString; }
        }

        public static string JsonReturn(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>A table answer: its code, message, rows and total.</summary>
        public static object DataTable2String(int code, string message, DataTable table, int total = 0)
        {
            return new { code, message, total = total == 0 && table != null ? table.Rows.Count : total, rows = table };
        }

        /// <summary>The answer {success, data} (on failure {success, msg}).</summary>
        public static Hashtable H_T(bool success, object data)
        {
            Hashtable result = new Hashtable();
            result["success"] = success;
            result[success ? "data" : "msg"] = data;
            return result;
        }

        /// <summary>The IPv4 address the host of the address resolves to.</summary>
        public static string GetIP(string url)
        {
            string host = new Uri(url).Host;
            IPAddress ip = Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            return ip == null ? "" : ip.ToString();
        }

        /// <summary>Whether the user must sign in first (the id is empty), as its caller reads it.</summary>
        public static bool CheckLogin(string userId)
        {
            return string.IsNullOrEmpty(userId);
        }

        /// <summary>The where text with "and field op 'value'" appended (value already made safe by the caller).</summary>
        public static string getListWhere(string where, string field, string value, string op)
        {
            return where + " and " + field + op + "'" + value + "'";
        }

        /// <summary>The company code of an account id: the lookup is not in this repository.</summary>
        public static string GetCompanyCode(string accountId)
        {
            throw new NotSupportedException("Common.GetCompanyCode: the account-to-company lookup is not in this repository");
        }

        public static class PubFunction
        {
            public static string GetErrorMsg(Exception ex)
            {
                return ex.Message;
            }
        }

        public static class JsonHelper
        {
            public static string Serialize(object value)
            {
                return JsonConvert.SerializeObject(value);
            }
        }

        /// <summary>
        /// The DB account the console keeps encrypted in its "DBAccout" cookie (DES, appSettings
        /// "CookieDESKey": the cookie's own key, not the phone service's check-code key "DESKey").
        /// </summary>
        public static class DESEncrypt
        {
            public static string Encrypt(string text)
            {
                return new DBUtility.DESEncrypt().Encrypt(text, DBUtility.DbConnectionProvider.Text("CookieDESKey"));
            }

            public static string Decrypt(string text)
            {
                return new DBUtility.DESEncrypt().Decrypt(text, DBUtility.DbConnectionProvider.Text("CookieDESKey"));
            }
        }

        public static class Helper
        {
            public static class StringHelper
            {
                /// <summary>The separated values, each between quote, joined with commas: a,b gives 'a','b'.</summary>
                public static string StrToStrs(string values, string separator, string quote)
                {
                    return string.Join(",", (values ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(v => quote + v + quote));
                }
            }
        }
    }
}
