using System.Data;

namespace DBUtility.DBManager
{
    /// <summary>A database manager as the decimal-places reader uses it: SQL on an account set, over SQLDBManger's connection.</summary>
    internal class DBManagerBase
    {
        private readonly SQLDBManger manager;

        private DBManagerBase(SQLDBManger manager)
        {
            this.manager = manager;
        }

        public static implicit operator DBManagerBase(SQLDBManger manager)
        {
            return new DBManagerBase(manager);
        }

        /// <summary>The result sets of <paramref name="sql"/> (a statement or a procedure's name) on the account set <paramref name="dbName"/>.</summary>
        public DataSet ExecuteDataSet(string dbName, string sql)
        {
            return Ado.Set(manager.getDbHelper(dbName).Connection, sql);
        }
    }
}
