using System.Collections.Generic;
using System.Data;

namespace DBUtility
{
    /// <summary>A DbHelperSQL on the default connection with the forms its callers use.</summary>
    public class DataBaseHelper : DbHelperSQL
    {
        public static string MainConnStr(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        /// <summary>The query with named parameters (keys found in the SQL as @key).</summary>
        public static DataTable Find(object connStr, string sql, Dictionary<string, object> parameters)
        {
            return Ado.Set(connStr, sql, Ado.Named(parameters, sql));
        }

        public DbHelperSQL GetDataBase(string dbName) { return new DbHelperSQL(dbName); }

        public DataTable Select(string sql, CommandType commandType) { return Ado.Set(Connection, sql, null, commandType); }
    }
}
