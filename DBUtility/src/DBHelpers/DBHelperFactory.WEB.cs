using System.Data;

namespace DBUtility
{
    /// <summary>The web editions' form: one factory whose calls name the account set each time.</summary>
    public partial class DBHelperFactory
    {
        public static DBHelperFactory CreateDBHelper() { return new DBHelperFactory(); }

        /// <summary>Every result table of sql on the account set dbName.</summary>
        public DataTableSet GetDataSet(string dbName, string sql) { return Ado.Set(dbName, sql); }

        /// <summary>The first column of the first row of sql on the account set dbName (null when there is none).</summary>
        public object GetValue(string dbName, string sql) { return Ado.Value(dbName, sql); }

        /// <summary>The connection string of the account set dbName.</summary>
        public string GetValue(string dbName) { return DbConnectionProvider.Resolve(dbName); }
    }
}
