using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>Database checks the database set-up of ElvaRex_3 runs.</summary>
    internal static class NetWork
    {
        /// <summary>The fall-back way of reading a number from the database.</summary>
        internal static class BeiYongFangFa
        {
            /// <summary>The first column of the first row of <paramref name="sql"/> as a whole number (none: 0).</summary>
            public static int GetDoWithDecimal(string connectionString, string sql)
            {
                object value = Ado.Value(connectionString, sql);
                return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(Convert.ToDecimal(value));
            }
        }
    }
}
