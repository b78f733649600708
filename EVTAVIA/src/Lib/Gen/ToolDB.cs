/*
 * GetDB gives a new MySqlDb on each call, bound to the database name it is passed. Statements on
 * that object run through DbHelperMySQL and return one of three things: a DataSet for a query, the
 * first value as an int, or the count of changed rows.
 */
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Statements on a (MySQL) company database by name.</summary>
    public class ToolDB
    {
        public static readonly ToolDB Instance = new ToolDB();

        public MySqlDb GetDB(string dbName)
        {
            return new MySqlDb(dbName);
        }

        public class MySqlDb
        {
            private readonly string dbName;

            public MySqlDb(string dbName)
            {
                this.dbName = dbName;
            }

            public DataSet ExecteMySqlDataSet(string sql) { return DbHelperMySQL.Query(dbName, sql); }
            /// <summary>
            /// A null first value reads as 0, the same as a stored 0.
            /// </summary>
            public int ExecteMySqlScalar(string sql) { return System.Convert.ToInt32(DbHelperMySQL.GetSingle(dbName, sql) ?? 0); }
            public int ExecteMySqlNonQuery(string sql) { return DbHelperMySQL.ExecuteSql(dbName, sql); }
        }
    }
}
