/*
 * Runs queries on the account-set database, reading DbHelperSQL's connection string anew on every
 * call. Query(sql) passes a 30-second time-out to the two-argument overload and returns its first
 * table. GetProxyStrList fills a table the caller supplies, so its rows are added to whatever that
 * table already holds.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace ClassLibraryMD
{
    /// <summary>Queries on the account-set database (DbHelperSQL.connectionString).</summary>
    public static class DB
    {
        public static string connectionString
        {
            get { return DbHelperSQL.connectionString; }
        }

        public static DataTable Query(string sql)
        {
            // Tables[0] throws when the statement returns no result set, for example a plain
            // UPDATE.
            return Query(sql, 30).Tables[0];
        }

        public static DataSet Query(string sql, int timeoutSeconds)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(sql, conn) { CommandTimeout = timeoutSeconds }))
            {
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself, so no Open call is needed before
                // it.
                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>Fills the given table with the rows of a query and returns it.</summary>
        public static DataTable GetProxyStrList(string sql, DataTable table)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                adapter.Fill(table);
                return table;
            }
        }
    }
}
