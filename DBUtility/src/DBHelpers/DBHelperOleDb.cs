/*
 * Resolves a database name to its connection string or runs text on conn through Ado;
 * GetSingleString gives "" for a null or DBNull scalar, as Convert.ToString does.
 */
using System;

namespace DBUtility
{
    /// <summary>Connection strings and statements its callers run through SqlClient helpers.</summary>
    public class DBHelperOleDb
    {
        public static string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static int ExecuteNonQueryCps(object conn, string sql) { return Ado.Exec(conn, sql); }

        public static string GetSingleString(object conn, string sql) { return Convert.ToString(Ado.Value(conn, sql)); }

        public static DataTableSet Query(object conn, string sql) { return Ado.Set(conn, sql); }
    }
}
