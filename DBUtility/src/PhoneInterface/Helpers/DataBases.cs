using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The DraleRa0 edition's account-set databases: a helper bound to one (usable wherever a connection is taken).</summary>
    internal static class DataBases
    {
        public static Db GetDataBase(string dbName)
        {
            return new Db(dbName);
        }

        internal sealed class Db : DbHelperSQL
        {
            public Db(string dbName)
                : base(dbName)
            {
            }

            /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/>.</summary>
            public DataTable SQLToTable(string sql, DataTable table)
            {
                return Ado.Fill(table, Ado.Set(Connection, sql));
            }

            public DataSet SQLToDataSet(string sql)
            {
                return Ado.Set(Connection, sql);
            }
        }
    }
}
