using DBUtility;
using System.Collections.Generic;

namespace Holders
{
    /// <summary>Runs the statements in one transaction: DbHelperSQL.ExecuteSqlTran.</summary>
    public static class SqlTransactionRunner
    {
        public static object Execute(DbHelperSQL helper, List<string> statements) => DbHelperSQL.ExecuteSqlTran(helper.Connection, statements);
        public static object Invoke(DbHelperSQL helper, List<string> statements) => DbHelperSQL.ExecuteSqlTran(helper.Connection, statements);
    }
}
