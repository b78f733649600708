using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>ERPA8Top_98_3's connection source (its _mySql): account-set connections and paged SQL.</summary>
    internal sealed class EditionConnections
    {
        public string _DbContext(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>The rows of a table or view numbered start to end (1-based) under the where text.</summary>
        public string PgingCountSql(string table, string where, int start, int end)
        {
            return "select * from (select row_number() over(order by (select 0)) as RowNumber, * from " + table + " where 1=1 " + where
                + ") as p where p.RowNumber between " + start + " and " + end;
        }
    }

    /// <summary>ERPA8Top_98_3's SQL runner (its _ado).</summary>
    internal sealed class EditionSqlRunner
    {
        public DataTable ExecDataTable(string connection, string sql)
        {
            return Ado.Set(connection, sql).ToDataTable();
        }

        public int ExecuteSql(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }

        /// <summary>The first value, as its callers read it: "" when there is none (a view that does not exist yet).</summary>
        public object GetSingle(string connection, string sql)
        {
            return Ado.Value(connection, sql) ?? "";
        }
    }
}
