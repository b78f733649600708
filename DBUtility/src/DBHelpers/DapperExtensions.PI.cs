using System.Data;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public static partial class DapperExtensions
    {
        /// <summary>ExecuteSingle with the argument names of the shop (KHT) jobs; the evaluator is not used.</summary>
        public static T ExecuteSingle<T>(IDbConnection conn, T defaultValue, string sql, object param, object evaluator, int? operTimeOut, CommandType commandType)
        {
            return ExecuteSingle<T>(conn, defaultValue, sql, param, (conn as DbContext)?.Transaction, operTimeOut, commandType);
        }

        /// <summary>ExecuteSingle with its parameters named "Parameters".</summary>
        public static T ExecuteSingle<T>(IDbConnection conn, T defaultValue, string sql, object Parameters)
        {
            return ExecuteSingle<T>(conn, defaultValue, sql, Parameters, (conn as DbContext)?.Transaction, null, CommandType.Text);
        }

        /// <summary>The first column of the first row of <paramref name="sql"/> on the database <paramref name="dbName"/> (see GetDbContextByCommand); <paramref name="defaultValue"/> when there is none.</summary>
        public static T ExecuteScalar<T>(string dbName, T defaultValue, string sql, object Parameters)
        {
            using (DbContext db = GetDbContextByCommand(dbName))
                return ExecuteSingle<T>(db, defaultValue, sql, Parameters, null, null, CommandType.Text);
        }

        /// <summary>The first result table of the query on the connection (see ExecuteReaderToTable).</summary>
        public static DataTable ExecuteDataTable(IDbConnection conn, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType? commandType)
        {
            return ExecuteReaderToTable(conn, sql, param, transaction, commandTimeout, commandType);
        }
    }
}
