using System.Data;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class DBHelper
    {
        /// <summary>The where text followed by a further condition.</summary>
        public string JoinSQL(string where, string condition)
        {
            return (where ?? "") + (condition ?? "");
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> on a connection string or database name.</summary>
        public static DataTable Select(object conn, string sql, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(conn, sql));
        }
    }
}
