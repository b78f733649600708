using DBUtility;

namespace Holders
{
    public static class SingletonHolder1035
    {
        public static int Create(string sql, string connectionString) => SQLiteHelper.ExecuteNonQuery(connectionString, sql);
    }
}
