using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries and conversions of the stock and serial-number reports (ERP A8 edition).</summary>
    internal class ComFunction
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string GetConnectedDataSource(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }

        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string NoNullConvert(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The text of a value ("" for null); a .NET string is already decoded, so the encoding changes nothing.</summary>
        public static string NoNullConvertToStringT(object value, Encoding encoding)
        {
            return NoNullConvert(value);
        }

        /// <summary>
        /// The name <paramref name="objectName"/> when that object (a function, table, view or
        /// procedure) exists in the database of <paramref name="connection"/>, else "".
        /// </summary>
        public static string GetDataBaseObject(string connection, string objectName, int kind)
        {
            object id = Ado.Value(connection, "SELECT OBJECT_ID(@name)", new[] { new SqlParameter("@name", objectName ?? "") });
            return id == null ? "" : objectName;
        }

        /// <summary>The result sets of <paramref name="sql"/> on that connection.</summary>
        public static DataSet QueryDataSet(string connection, string sql, params SqlParameter[] parameters)
        {
            return Ado.Set(connection, sql, parameters);
        }

        /// <summary>The table at <paramref name="index"/> of a result (an empty table when there is none).</summary>
        public static DataTable GetTable(DataSet ds, int index)
        {
            return ds != null && ds.Tables.Count > index ? ds.Tables[index] : new DataTable();
        }

        /// <summary>The table as the phone gets it (unchanged).</summary>
        public static DataTable ConvertTable(DataTable table)
        {
            return table;
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> on that connection.</summary>
        public static DataTable FillTable(string connection, string sql, DataTable table)
        {
            return Ado.Fill(table ?? new DataTable(), Ado.Set(connection, sql));
        }

        /// <summary>The parameters a report's SQL text carries (how they are taken from the text is not in this repository).</summary>
        public static SqlParameter[] GetParametersValueArray(string sql, CommandType commandType, ref string commandText)
        {
            throw NotInRepository.Rule("ComFunction.GetParametersValueArray");
        }

        /// <summary>A command of <paramref name="sql"/> with those parameters.</summary>
        public static SqlCommand MDDataParameterToSqlPara(SqlParameter[] parameters, string sql)
        {
            SqlCommand command = new SqlCommand(sql);
            if (parameters != null) command.Parameters.AddRange(parameters);
            return command;
        }

        /// <summary>The rows of the command on the account set <paramref name="dbName"/>.</summary>
        public static DataTable Query(SqlCommand command, CommandType commandType, string dbName)
        {
            SqlParameter[] parameters = new SqlParameter[command.Parameters.Count];
            command.Parameters.CopyTo(parameters, 0);
            command.Parameters.Clear();
            return Ado.Set(dbName, command.CommandText, parameters, commandType);
        }
    }
}
