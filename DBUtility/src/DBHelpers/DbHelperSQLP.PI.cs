using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class DbHelperSQLP
    {
        /// <summary>
        /// Runs <paramref name="sql"/> with an image: the bytes go as the value of the first
        /// @parameter the SQL names (no parameter when it names none); the rows it changed.
        /// </summary>
        public static int ExecuteNewPlatformSql(object connStr, string sql, byte[] image)
        {
            Match m = Regex.Match(sql ?? "", @"(?<![@\w])@\w+");
            SqlParameter[] parameters = m.Success
                ? new[] { new SqlParameter(m.Value, SqlDbType.Image) { Value = (object)image ?? System.DBNull.Value } }
                : new SqlParameter[0];
            return Ado.Exec(connStr, sql, parameters);
        }
    }
}
