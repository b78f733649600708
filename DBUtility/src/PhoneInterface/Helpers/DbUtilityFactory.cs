/*
 * Turns an account-set name into its connection string once, when the helper is made. That helper
 * then runs SQL text on the string to return result sets.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers bound to an account set (the 12.0 edition's receivable reports).</summary>
    internal class DbUtilityFactory
    {
        public DbUtility GetDbUtility(string dbName)
        {
            // The lookup happens here and not per query, so each helper keeps the connection it
            // was created with for its whole life.
            return new DbUtility(DbConnectionProvider.Resolve(dbName));
        }

        internal sealed class DbUtility
        {
            private readonly string connection;

            public DbUtility(string connection)
            {
                this.connection = connection;
            }

            public DataSet GetDataSet(string sql)
            {
                return Ado.Set(connection, sql);
            }
        }
    }
}
