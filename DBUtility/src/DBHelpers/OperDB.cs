namespace DBUtility
{
    public class OperDB
    {
        public static string GetOperString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static int Update(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        public static int ExecuteSqlResult(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        /// <summary>The result sets of the statement (a procedure call or a query).</summary>
        public static DataTableSet ExecuteSql(object connStr, string sql) { return Ado.Set(connStr, sql); }
    }
}
