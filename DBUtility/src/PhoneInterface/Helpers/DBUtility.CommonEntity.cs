/*
 * Copies an in-memory DataTable into MySQL. Column names are backtick-quoted, .NET column types
 * are mapped to MySQL types, and the target table is dropped and recreated. Each row then goes in
 * through one parameterized INSERT, built once from the column list, on a single connection and
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility
{
    /// <summary>Copies a table of the phone's stock download into a MySQL database.</summary>
    internal static class CommonEntity
    {
        /// <summary>
        /// (Re)creates the table <paramref name="tableName"/> on the MySQL connection
        /// <paramref name="connection"/> with the columns of <paramref name="table"/> and inserts its
        /// rows (values as parameters), in one transaction. True when all rows went in.
        /// </summary>
        public static bool CreateMysqlTableByDataTable(DataTable table, string tableName, string connection)
        {
            // Nothing touches the database when there is no table or no columns. A table with
            // columns but no rows still recreates the table and returns true, because 0 equals 0.
            if (table == null || table.Columns.Count == 0) return false;
            List<string> columns = new List<string>();
            List<string> definitions = new List<string>();
            List<string> names = new List<string>();
            for (int i = 0; i < table.Columns.Count; i++)
            {
                DataColumn c = table.Columns[i];
                columns.Add(Quote(c.ColumnName));
                definitions.Add(Quote(c.ColumnName) + " " + MySqlType(c.DataType));
                // The index i ties the three lists together. For Id (int) and Name (string) it
                // yields "`Id` INT,`Name` TEXT" and "INSERT INTO `T` (`Id`,`Name`) VALUES
                // (@p0,@p1)", and @pi later takes row[i].
                names.Add("@p" + i);
            }
            string name = Quote(tableName);
            string insert = "INSERT INTO " + name + " (" + string.Join(",", columns) + ") VALUES (" + string.Join(",", names) + ")";
            using (IDbConnection conn = DbHelperMySQL.Connection(connection))
            {
                conn.Open();
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // DROP runs before CREATE so that a repeated run replaces the old table
                    // instead of failing on an existing name.
                    Ado.NonQuery(conn, "DROP TABLE IF EXISTS " + name, null, CommandType.Text, tran);
                    Ado.NonQuery(conn, "CREATE TABLE " + name + " (" + string.Join(",", definitions) + ")", null, CommandType.Text, tran);
                    int count = 0;
                    foreach (DataRow row in table.Rows)
                    {
                        using (IDbCommand cmd = Ado.Command(conn, tran, insert, CommandType.Text, null))
                        {
                            for (int i = 0; i < table.Columns.Count; i++)
                            {
                                IDbDataParameter p = cmd.CreateParameter();
                                p.ParameterName = names[i];
                                p.Value = row[i];
                                cmd.Parameters.Add(p);
                            }
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                    // Commit happens before the count is compared, so a false result still leaves
                    // the committed rows. An exception inside the loop skips Commit, and the
                    // transaction is disposed uncommitted.
                    return count == table.Rows.Count;
                }
            }
        }

        private static string Quote(string name)
        {
            // Doubling embedded backticks keeps the name a single identifier: a`b becomes `a``b`.
            return "`" + (name ?? "").Replace("`", "``") + "`";
        }

        private static string MySqlType(Type type)
        {
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte)) return "INT";
            if (type == typeof(long)) return "BIGINT";
            if (type == typeof(decimal)) return "DECIMAL(28,8)";
            if (type == typeof(double) || type == typeof(float)) return "DOUBLE";
            if (type == typeof(bool)) return "TINYINT(1)";
            if (type == typeof(DateTime)) return "DATETIME";
            if (type == typeof(byte[])) return "LONGBLOB";
            // Unlisted types such as string, Guid or TimeSpan fall back to TEXT; short and byte
            // widen to INT, and float widens to DOUBLE.
            return "TEXT";
        }
    }
}
