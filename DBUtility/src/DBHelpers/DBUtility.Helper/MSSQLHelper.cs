namespace DBUtility.Helper
{
    /// <summary>DBUtility.DbHelperSQL as callers name it under DBUtility.Helper (the same members).</summary>
    public class MSSQLHelper : DBUtility.DbHelperSQL
    {
        /// <summary>The first value of the query as an int (0 when there is none).</summary>
        public static int GetInt(string connStr, string sql)
        {
            return System.Convert.ToInt32(GetSingle(connStr, sql) ?? 0);
        }
    }
}
