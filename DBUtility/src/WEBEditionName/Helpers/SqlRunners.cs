/*
 * Binds one account-set name or connection string at construction and runs every call through Ado
 * with it. The seven methods are aliases over three Ado calls.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL on an account set or connection, as the editions' helpers that take one run it.</summary>
    internal sealed class AccountSetSql
    {
        /// <summary>
        /// Passed unchanged to Ado and never changed after the constructor.
        /// </summary>
        private readonly string target;

        public AccountSetSql(string DBNameOrConnection)
        {
            target = DBNameOrConnection;
        }

        public DataSet Query(string sql) { return Ado.Set(target, sql); }

        public DataSet QuerySQL(string sql) { return Ado.Set(target, sql); }

        public DataSet ExecuteQuery(string sql) { return Ado.Set(target, sql); }

        public DataSet GetDataSet(string sql) { return Ado.Set(target, sql); }

        /// <summary>
        /// ExecuteScalar and GetSingle both return Ado.Value's object unconverted.
        /// </summary>
        public object ExecuteScalar(string sql) { return Ado.Value(target, sql); }

        public object GetSingle(string sql) { return Ado.Value(target, sql); }

        public int ExecuteSql(string sql) { return Ado.Exec(target, sql); }
    }
}
