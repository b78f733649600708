using System;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    internal static class DBHelpSQLString
    {
        /// <summary>"exec [procedure] 'a','b',..." with the arguments as quoted texts (single quotes doubled, null as NULL).</summary>
        public static string CreateProcedureSql(string procedure, object[] args)
        {
            return "exec [" + procedure.Replace("]", "]]") + "] " + string.Join(",", args.Select(a => a == null || a == DBNull.Value ? "NULL" : "'" + a.ToString().Replace("'", "''") + "'"));
        }
    }
}
