/*
 * Binds a plain list of values to a command by position, so callers pass values without naming
 * them. Dapper calls AddParameters with the command, which gets the ordered names from TextNames
 * or ProcedureNames and pairs them with the values.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// The values of a query's @parameters in the order the SQL names them (Dapper binds them
    /// through this object): the first distinct @name of the text gets the first value, and so on
    /// (names the text declares itself, and @@ variables, are skipped). For a stored procedure the
    /// server's parameter list gives the names.
    /// </summary>
    public class ValueList<T> : SqlMapper.IDynamicParameters
    {
        private readonly List<T> values;

        public ValueList(params T[] values)
        {
            this.values = new List<T>(values ?? new T[0]);
        }

        public void AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            List<string> names = command.CommandType == CommandType.StoredProcedure ? ProcedureNames(command) : TextNames(command.CommandText);
            // Pairing stops at the shorter list, so extra values are dropped and extra names stay
            // unbound. With "a=@x or b=@y or c=@x" and the values 1, 2, @x gets 1 and @y gets 2.
            for (int i = 0; i < names.Count && i < values.Count; i++)
            {
                IDbDataParameter p = command.CreateParameter();
                p.ParameterName = names[i];
                // A null value becomes DBNull.Value, so the parameter is sent as SQL NULL.
                p.Value = (object)values[i] ?? System.DBNull.Value;
                command.Parameters.Add(p);
            }
        }

        private static List<string> TextNames(string sql)
        {
            List<string> names = new List<string>();
            HashSet<string> declared = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(sql ?? "", @"\bdeclare\s+@(\w+)", RegexOptions.IgnoreCase))
                declared.Add(m.Groups[1].Value);
            // The lookbehind rejects an @ that follows another @ or a word character, so
            // @@ROWCOUNT and x@y are not counted. Names are compared ignoring case, so @Id and @ID
            // share one value. Quoted text and comments are scanned too.
            foreach (Match m in Regex.Matches(sql ?? "", @"(?<![@\w])@(\w+)"))
            {
                string name = m.Groups[1].Value;
                if (declared.Contains(name) || names.Exists(n => string.Equals(n, "@" + name, System.StringComparison.OrdinalIgnoreCase))) continue;
                names.Add("@" + name);
            }
            return names;
        }

        private static List<string> ProcedureNames(IDbCommand command)
        {
            List<string> names = new List<string>();
            SqlCommand sqlCommand = command as SqlCommand;
            // A command from any other provider gets no names, and so no parameters.
            if (sqlCommand == null) return names;
            using (SqlCommand probe = new SqlCommand(sqlCommand.CommandText, sqlCommand.Connection, sqlCommand.Transaction))
            {
                probe.CommandType = CommandType.StoredProcedure;
                bool closed = probe.Connection.State != ConnectionState.Open;
                // The connection is opened only if it was closed and is closed again afterwards,
                // so an already open connection is left as found. DeriveParameters queries the
                // server on every call.
                if (closed) probe.Connection.Open();
                try { SqlCommandBuilder.DeriveParameters(probe); }
                finally { if (closed) probe.Connection.Close(); }
                foreach (SqlParameter p in probe.Parameters)
                    if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                        names.Add(p.ParameterName);
            }
            return names;
        }
    }
}
