using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// PostgreSQL queries of the 12.0 edition's warehouse (YHSL) reports, through Npgsql's
    /// NpgsqlConnection loaded by name from the bin folder, and the same ADO.NET core as the other
    /// helpers.
    /// </summary>
    internal static class PgHelper
    {
        private const string ConnectionType = "Npgsql.NpgsqlConnection, Npgsql";

        /// <summary>The result sets of <paramref name="sql"/> on the PostgreSQL connection <paramref name="connection"/>.</summary>
        public static DataSet Query(object connection, string sql)
        {
            Type type = Type.GetType(ConnectionType, false);
            if (type == null)
                throw new InvalidOperationException("PgHelper: Npgsql (NpgsqlConnection) is not in the application's bin folder.");
            using (IDbConnection conn = (IDbConnection)Activator.CreateInstance(type))
            {
                conn.ConnectionString = Convert.ToString(connection);
                return Ado.DataSet(conn, sql);
            }
        }
    }
}
