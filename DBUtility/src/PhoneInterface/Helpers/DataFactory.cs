using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers bound to an account set (the DraleRa0 category lists and the 12.0 edition's push reports).</summary>
    internal class DataFactory
    {
        public static DataFactory Create()
        {
            return new DataFactory();
        }

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public Db GetDB(string dbName)
        {
            return new Db(DbConnectionProvider.Resolve(dbName));
        }

        /// <summary>A helper bound to the account set <paramref name="dbName"/>.</summary>
        public static Db DBHelper(string dbName)
        {
            return new Db(DbConnectionProvider.Resolve(dbName));
        }

        internal sealed class Db
        {
            private readonly string connection;

            public Db(string connection)
            {
                this.connection = connection;
            }

            /// <summary>The first column of the first row (null when there is none).</summary>
            public object GetSingle(string sql)
            {
                return Ado.Value(connection, sql);
            }

            public DataSet Query(string sql)
            {
                return Ado.Set(connection, sql);
            }

            public DataSet ExecuteDataSet(string sql)
            {
                return Ado.Set(connection, sql);
            }

            public DataTable ExecuteDataTable(string sql)
            {
                return Ado.Set(connection, sql);
            }
        }
    }
}
