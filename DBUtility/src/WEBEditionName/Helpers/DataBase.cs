using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>An account set's database (DataBase.GetDatabase(db), new DataBase().GetDataBase(db)).</summary>
    internal sealed class DataBase
    {
        private readonly string connection;

        public DataBase() { }

        private DataBase(string dbName)
        {
            connection = DbConnectionProvider.Resolve(dbName);
        }

        public static DataBase GetDatabase(string dbName) { return new DataBase(dbName); }

        /// <summary>A helper on the account set dbName (its Query takes the statement and its parameters).</summary>
        public DbHelper GetDataBase(string dbName) { return new DbHelper(dbName); }

        /// <summary>The first result table of sql on a connection string or account set.</summary>
        public static DataTable GetTableFromSql(string connection, string sql) { return Ado.Set(connection, sql).ToDataTable(); }

        public DataTableSet Query(string sql, params SqlParameter[] parameters) { return Ado.Set(connection, sql, parameters); }

        /// <summary>Runs an update, insert or delete; the rows affected.</summary>
        public int GeneralUpdate(string sql) { return Ado.Exec(connection, sql); }

        public object GetSingle(string sql) { return Ado.Value(connection, sql); }

        /// <summary>The first result table of sql, named tableName.</summary>
        public DataTable GeneralTable(string sql, string tableName)
        {
            DataTable dt = Ado.Set(connection, sql).ToDataTable();
            dt.TableName = tableName;
            return dt;
        }

        public DataTable SingleTable(string sql, string tableName) { return GeneralTable(sql, tableName); }
    }
}
