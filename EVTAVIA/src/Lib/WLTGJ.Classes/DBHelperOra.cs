/*
 * Hands a query, its parameter object, transaction and timeout to the DbContext's GetDataTable.
 * ParameterOra is a minimal IDataParameter that holds a name and a value.
 */
using System.Data;
using DBUtility;

namespace WLTGJ.Classes
{
    /// <summary>Statements of the ordering service on a DbContext, and their named parameters.</summary>
    public static class DBHelperOra
    {
        public static DataTable ExecuteDataTable(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            // The arguments go through unchanged, so the result and any exception come from the
            // context.
            return context.GetDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public class ParameterOra : IDataParameter
        {
            public ParameterOra(string name, object value)
            {
                ParameterName = name;
                Value = value;
            }

            /// <summary>
            /// Each parameter starts as an input string with the current row version until the
            /// caller sets these properties; IsNullable is fixed at true.
            /// </summary>
            public DbType DbType { get; set; } = DbType.String;
            public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
            public bool IsNullable { get { return true; } }
            public string ParameterName { get; set; }
            public string SourceColumn { get; set; }
            public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
            public object Value { get; set; }
        }
    }
}
