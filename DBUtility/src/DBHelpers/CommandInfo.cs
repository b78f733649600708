using System.Data.Common;

namespace DBUtility
{
    /// <summary>One SQL statement and its parameters, run by DBBase.ExecuteNonQuery.</summary>
    public class CommandInfo
    {
        public string CommandText;

        public DbParameter[] Parameters;

        public CommandInfo(string sqlText)
        {
            CommandText = sqlText;
        }
    }
}
