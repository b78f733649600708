/*
 * Database and JSON helpers for promotion bills. The connection comes from PubConstant by
 * account-set name, and the answers are anonymous objects that JsonResult can serialize.
 */
using System.Data;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>The promotion-bill pages' database and JSON answers.</summary>
    public static class ExectQuery
    {
        /// <summary>Whether the id is a bill's: the rule is not in this repository.</summary>
        public static bool IsBillType(string sysId)
        {
            throw Lacking.Of("ExectQuery.IsBillType");
        }

        /// <summary>The signed-in user's account set.</summary>
        public static string GetNotznDbName()
        {
            return LoginTicket.Current.DbName;
        }

        /// <summary>
        /// orgId is not read; only dbName picks the connection.
        /// </summary>
        public static DbHelperSQL GetDbHelper(string dbName, string orgId)
        {
            return new DbHelperSQL(PubConstant.GetConnectionString(dbName));
        }

        /// <summary>
        /// Returns the connection string itself, not a helper, for the same account-set name.
        /// </summary>
        public static string GetSqlH(string dbName)
        {
            return PubConstant.GetConnectionString(dbName);
        }

        public static string JsonResult(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Shapes a grid page. For example, a count of 25 with a 10-row table serializes as
        /// {"total":25,"rows":[...10 row objects]}.
        /// </summary>
        public static object DT_JObjectResult(DataTable table, int count)
        {
            return new { total = count, rows = table };
        }

        public static object JArrayResult(object code, object data)
        {
            return new { code, data };
        }

        public static object JObjectResult(string result, string message)
        {
            return new { result, message };
        }
    }
}
