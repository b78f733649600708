using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Request values, and DbHelperSQL queries whose parameters come as "name:value" texts.</summary>
    public static class RequestExtensions
    {
        public static string GetValueStr(this NameValueCollection values, string name)
        {
            return values[name] ?? "";
        }

        public static object GetSingle(this DbHelperSQL db, string sql, params string[] nameValues)
        {
            return DbHelperSQL.GetSingle(db.Connection, sql, Parameters(nameValues));
        }

        public static int ExecuteSql(this DbHelperSQL db, string sql, params string[] nameValues)
        {
            return DbHelperSQL.ExecuteSql(db.Connection, sql, Parameters(nameValues));
        }

        /// <summary>Runs the statement batch on the helper's connection (the bill custom-field saves).</summary>
        public static int ExecuteSqlByTime(this DbHelperSQL db, string sql)
        {
            return DbHelperSQL.ExecuteSql(db.Connection, sql);
        }

        public static int ExecSqlNonQuery(this DbHelperSQL db, string sql)
        {
            return DbHelperSQL.ExecuteSql(db.Connection, sql);
        }

        /// <summary>"name:value" gives the parameter @name; a value of null text is DBNull.</summary>
        private static SqlParameter[] Parameters(IEnumerable<string> nameValues)
        {
            return nameValues.Select(nv =>
            {
                int i = nv.IndexOf(':');
                string name = i < 0 ? nv : nv.Substring(0, i);
                string value = i < 0 ? null : nv.Substring(i + 1);
                return new SqlParameter("@" + name, (object)value ?? System.DBNull.Value);
            }).ToArray();
        }
    }
}
