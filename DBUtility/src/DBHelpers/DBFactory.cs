/*
 * An instance carries one connection string, resolved once in the constructor, and every instance
 * method runs against it through Ado; the static members return the shared helper factory or build
 * contexts. Parameters given as a dictionary are turned into SqlParameters by Params before the
 * call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Helpers and contexts by database; an instance is bound to one database.</summary>
    public class DBFactory
    {
        public string Connection { get; private set; }

        public DBFactory(string connStrOrDbName)
        {
            // The argument goes to Resolve whether it is a name or a full string;
            // CreateOperationDB passes null here.
            Connection = DbConnectionProvider.Resolve(connStrOrDbName);
        }

        public static DbHelperFactory Create() { return DbHelperFactory.Instance; }

        public static DBFactory CreateOperationDB() { return new DBFactory(null); }

        /// <summary>A context on a connection string made by a provider factory.</summary>
        public static DbContext CreateDbContext(DbProviderFactory factory, string connectionString)
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = DbConnectionProvider.Resolve(connectionString);
            return new DbContext(conn);
        }

        public DBFactory GetDataBase(string dbName) { return new DBFactory(dbName); }

        /// <summary>A stored procedure with the named parameters, into table.</summary>
        public DataTableSet ExecuteProcedure(string procName, DataTable table, IDictionary parameters)
        {
            DataTableSet set = Ado.Set(Connection, procName, Params(parameters), CommandType.StoredProcedure);
            // The table is handed to Ado.Fill with the set only when the caller passed one; the
            // set is returned either way.
            if (table != null) Ado.Fill(table, set);
            return set;
        }

        public DataTable ExecuteQuery(string sql, DataTable table, IEnumerable parameters)
        {
            IDictionary dic = parameters as IDictionary;
            // Dictionaries become named SqlParameters; any other enumerable goes to Ado.Set as it
            // is.
            return Ado.Fill(table, Ado.Set(Connection, sql, dic != null ? Params(dic) : parameters));
        }

        private static List<SqlParameter> Params(IDictionary parameters)
        {
            List<SqlParameter> list = new List<SqlParameter>();
            if (parameters != null)
                foreach (DictionaryEntry e in parameters)
                {
                    string name = e.Key.ToString();
                    // Example: key "id" with a null value becomes @id = DBNull.Value, while key
                    // "@id" keeps its name.
                    list.Add(new SqlParameter(name.StartsWith("@") ? name : "@" + name, e.Value ?? System.DBNull.Value));
                }
            return list;
        }
    }
}
