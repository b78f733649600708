/*
 * Gets a connection to a named MySQL settings database from DbHelperMySQL.
 */
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Connections to a company's (MySQL) settings database.</summary>
    public static class dbContext
    {
        public static IDbConnection Create(string dbName)
        {
            return DbHelperMySQL.Connection(dbName);
        }

        /// <summary>
        /// The controller context is never read, so this overload gives the same connection as the
        /// first.
        /// </summary>
        public static IDbConnection Create(string dbName, object controllerContext)
        {
            return DbHelperMySQL.Connection(dbName);
        }
    }
}
