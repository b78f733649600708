/*
 * Gives a DbHelperSQL for an account-set database and runs scalar queries on it by database name.
 */
using System;
using System.Data;
using DBUtility;

namespace Holders
{
    public static class DtHelper
    {
        public static DbHelperSQL GetWebSQLHelper(string dbName) => new DbHelperSQL(PubConstant.GetConnectionString(dbName), dbName);

        public static object ExecuteScalar(string dbName, CommandType commandType, string sql)
        {
            // Only plain SQL text is handled; any other command type throws NotSupportedException
            // naming that type.
            if (commandType != CommandType.Text) throw new NotSupportedException(commandType.ToString());
            return DbHelperSQL.GetSingle(PubConstant.GetConnectionString(dbName), sql);
        }
    }
}
