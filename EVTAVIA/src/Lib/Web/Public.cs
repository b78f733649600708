using System;
using System.Linq;
using System.Web.Mvc;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Connections of the console pages and the text of a procedure call.</summary>
    public static class Public
    {
        /// <summary>The platform database (write connection).</summary>
        public static string GetDbConStrW()
        {
            return PubConstant.ConnectionString;
        }

        /// <summary>The platform database (read/write connection).</summary>
        public static string GetDbConStrRW()
        {
            return PubConstant.ConnectionString;
        }

        /// <summary>The signed-in user's account set, on which the platform connection is opened.</summary>
        public static string GetDbProviderName(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }

        public static string LANTETIATableConnectionStrings
        {
            get { return PubConstant.ConnectionString; }
        }

        /// <summary>"Exec proc" followed by the values as quoted SQL text: Exec p 'a','b'.</summary>
        public static string BuildSQLString(string[] parts)
        {
            return parts[0] + " " + string.Join(",", parts.Skip(1).Select(p => "'" + (p ?? "").Replace("'", "''") + "'"));
        }

        public static string OutMessage(Exception ex)
        {
            return ex.Message;
        }

        public static class pm
        {
            public static string ConnectionString_vt
            {
                get { return PubConstant.ConnectionString; }
            }
        }
    }
}
