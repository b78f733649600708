using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    /// <summary>Transactions of the pick-completion jobs (the contractors' databases).</summary>
    internal class DBHelperSQT
    {
        private static readonly DBHelperSQT instance = new DBHelperSQT();

        public static DBHelperSQT GetInstance()
        {
            return instance;
        }

        /// <summary>The connection string of the contractor's database <paramref name="contractorCode"/>.</summary>
        public string GetConnectionString(string contractorCode)
        {
            return DbConnectionProvider.Resolve(contractorCode);
        }

        /// <summary>Runs the statements in one transaction; the rows affected in all.</summary>
        public static int ExecuteSqlTran(string connection, List<string> sqlList)
        {
            return DbHelperSQL.ExecuteSqlTran(connection, sqlList);
        }
    }
}
