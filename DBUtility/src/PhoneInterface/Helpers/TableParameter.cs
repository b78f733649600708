/*
 * Carries one stored-procedure argument, fixed at construction, and turns it into an SqlParameter.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>A named, typed parameter of a stored-procedure call.</summary>
    internal class TableParameter
    {
        public TableParameter(string name, object value, DbType type)
        {
            Name = name;
            Value = value;
            Type = type;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
        public DbType Type { get; private set; }

        public SqlParameter ToSqlParameter()
        {
            // Null becomes DBNull.Value, sent as SQL NULL; the DbType set after construction
            // overrides the type inferred from the value.
            return new SqlParameter(Name, Value ?? System.DBNull.Value) { DbType = Type };
        }
    }
}
