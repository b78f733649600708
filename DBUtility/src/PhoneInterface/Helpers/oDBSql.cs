using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Commands of the 13.0 edition's group-sale queries.</summary>
    internal static class oDBSql
    {
        /// <summary>A command of <paramref name="sql"/> on the account set <paramref name="dbName"/> (not yet open).</summary>
        public static SqlCommand DAL_Function(string dbName, string sql)
        {
            return new SqlCommand(sql, Ado.Sql(dbName));
        }
    }
}
