/*
 * Gives the WeChat settings pages their database access: both connection getters return the same
 * platform connection string, the account set comes from the request's login ticket, and
 * GetDbHelper pairs a connection string with a database name.
 */
using System;
using System.Web.Mvc;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Connections of the WeChat settings pages: the platform database, on the signed-in user's account set.</summary>
    public static class WebResDeal
    {
        public static string GetDbFactory()
        {
            return PubConstant.ConnectionString;
        }

        public static string GetConnectionString()
        {
            return PubConstant.ConnectionString;
        }

        /// <summary>
        /// The account set is the DbName of the ticket read from this controller's current request.
        /// </summary>
        public static string GetBLLContext(Controller controller)
        {
            return LoginTicket.Read(controller.Request).DbName;
        }

        public static DbHelperSQL GetDbHelper(string connectionString, string dbName)
        {
            return new DbHelperSQL(connectionString, dbName);
        }

        /// <summary>
        /// Answers the message without logging it, unlike WebCmmUtility.GetSysException.
        /// </summary>
        public static string ExceptionMsg(Exception ex)
        {
            return ex.Message;
        }
    }
}
