using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    /// <summary>Transactions of the pick-completion jobs (the factories' databases).</summary>
    internal static class Belritix_SELMERENDbHelperSQL
    {
        /// <summary>Runs the statements in one transaction; the rows affected in all.</summary>
        public static object ExecuteSqlTran(string connection, List<string> sqlList)
        {
            return DbHelperSQL.ExecuteSqlTran(connection, sqlList);
        }
    }
}
