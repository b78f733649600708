using System.Text;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Builds SQL Server connection strings for a numbered customer database.
    /// </summary>
    public partial class Belrator_CusCard
    {
        /// <summary>
        /// 构建连接字符串
        /// </summary>
        /// <param name="jgUserNameNumber">数据库编号</param>
        /// <param name="userName">服务器帐号</param>
        /// <param name="userPass">服务器密码</param>
        /// <param name="sqlserver">sqlsever数据库IP</param>
        /// <returns></returns>
        public string BuildConnectionString(string jgUserNameNumber, string userName, string userPass, string sqlserver)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Server=");
            builder.Append(sqlserver);
            builder.Append(";Database=");
            // The database name is the fixed prefix plus the number. For example, "01" gives
            // LORMELIX01.
            builder.Append("LORMELIX" + jgUserNameNumber);
            builder.Append(";User ID=");
            // All values are appended unescaped, so a ';' inside any of them would change the
            // keywords that follow.
            builder.Append(userName);
            builder.Append(";Password=");
            builder.Append(userPass);
            // Enlist=False keeps connections out of ambient transactions. The pool for this string
            // may grow to 5000 connections.
            builder.Append(";Enlist=False ;Max Pool Size=5000");
            return builder.ToString();
        }
    }
}
