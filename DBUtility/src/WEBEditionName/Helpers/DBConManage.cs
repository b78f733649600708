namespace DBUtility
{
    /// <summary>Connections of the web editions (DBUtility.DBConManage, DataOpt, SqlHelperParameterCache, ValidateChk, ContextFactory, SqlAdapter).</summary>
    internal static class DBConManage
    {
        public static string ReturnConn(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }

    internal static class DataOpt
    {
        internal static class CommonBase
        {
            /// <summary>Runs sql on the connection; the number of rows it changed.</summary>
            public static int ExecCommand(string connection, string sql)
            {
                return Ado.Exec(connection, sql);
            }
        }
    }

    internal static class SqlHelperParameterCache
    {
        /// <summary>The connection string of the account set (the second argument names the database kind, one server serves all).</summary>
        public static string GetDBConnection(string DBName, object kind)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }

    internal static class ValidateChk
    {
        public static bool IsDouble(string value)
        {
            double d;
            return double.TryParse((value ?? "").Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
        }
    }

    internal sealed class ContextFactory
    {
        public static readonly ContextFactory Instance = new ContextFactory();

        /// <summary>A context on the ERP database the settings name (an account set or a connection string).</summary>
        public DbContext ConnectERPData(string configSettings)
        {
            return DbContext.Create(configSettings);
        }
        public static string BuildKey()
        {
            return "user";
        }

        /// <summary>A context on the account set (the key names the kind of context).</summary>
        public static DbContext BuildUserContext(string key, string DBName)
        {
            return DbContext.Create(DBName);
        }
    }

    internal static class SqlAdapter
    {
        /// <summary>" field in ('a','b')" for comma-separated values.</summary>
        public static string JoinInSql(string field, string values)
        {
            return " " + field + " in (" + WEBEditionName.WebExtensions.GetSQLSplit(values) + ")";
        }

        /// <summary>" field in ('a','b')" for the values (single quotes doubled).</summary>
        public static string JoinInSql(string field, string[] values)
        {
            string[] quoted = System.Array.ConvertAll(values ?? new string[0], v => "'" + (v ?? "").Replace("'", "''") + "'");
            return " " + field + " in (" + string.Join(",", quoted) + ")";
        }
    }
}
