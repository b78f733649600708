namespace DBUtility
{
    /// <summary>
    /// Connection helpers of the web editions. Callers also name DBUtility.SqlHelper as
    /// BaseHelper.SqlHelper.SqlHelper: the nested SqlHelper inherits that name from
    /// BaseHelperNames, since a nested type may not repeat its own name.
    /// </summary>
    public class BaseHelper
    {
        /// <summary>A context on the helper's database.</summary>
        public static DbContext CreateContext(DbHelperSQL helper)
        {
            return new DbContext(helper.Connection);
        }

        /// <summary>The connection string of the account set's database.</summary>
        public static string FormatDb(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }

        /// <summary>
        /// A value for a quoted LIKE pattern: quotes doubled, and [, % and _ bracketed so that they
        /// match themselves.
        /// </summary>
        public static string FormatSQlLike(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }

        public class SqlHelper : BaseHelperNames
        {
        }
    }

    /// <summary>The names BaseHelper.SqlHelper carries (see BaseHelper).</summary>
    public class BaseHelperNames
    {
        public class SqlHelper : DBUtility.SqlHelper
        {
        }
    }
}
