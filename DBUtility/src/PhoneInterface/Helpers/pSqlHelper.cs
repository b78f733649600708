using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers bound to a company's database (the pick-bill files).</summary>
    internal class pSqlHelper
    {
        public Helper GetSqlHelper(string companyId)
        {
            return new Helper(DbConnectionProvider.Resolve(companyId));
        }

        internal sealed class Helper
        {
            private readonly string connection;

            public Helper(string connection)
            {
                this.connection = connection;
            }

            public DataSet Query(string sql)
            {
                return Ado.Set(connection, sql);
            }

            /// <summary>Runs the statement with <paramref name="file"/> as its @fs parameter (as DbHelperSQL.ExecuteSqlInsertImg); the rows it changed.</summary>
            public int ExecuteSql(string sql, byte[] file)
            {
                SqlParameter p = new SqlParameter("@fs", SqlDbType.Image);
                p.Value = (object)file ?? System.DBNull.Value;
                return Ado.Exec(connection, sql, new[] { p });
            }
        }
    }
}
