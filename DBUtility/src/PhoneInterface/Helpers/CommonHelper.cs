using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries on the add-on's default database and sign-table names.</summary>
    internal static class CommonHelper
    {
        /// <summary>The first value <paramref name="sql"/> returns, as text ("" for none).</summary>
        public static string ds(string sql)
        {
            object value = Ado.Value(DbHelperSQL.connectionString, sql);
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The rows <paramref name="sql"/> returns.</summary>
        public static DataTable dt(string sql)
        {
            return Ado.Set(DbHelperSQL.connectionString, sql).Tables[0];
        }

        /// <summary>The name of a sign table (its naming rule is not in this repository).</summary>
        public static string GetSignDataTableName(string baseName, bool history)
        {
            throw NotInRepository.Rule("CommonHelper.GetSignDataTableName");
        }
    }
}
