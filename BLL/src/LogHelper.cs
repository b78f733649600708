/*
 * Forwards error messages to the static DBUtility.LogHelper.Error overloads, passing each argument
 * through unchanged. The overloads differ only in how much context travels with the message:
 * ApiMethodName, EditionName and GraspBillID.
 */
using System.Data.Sql;
using System.Data.SqlClient;

namespace BLL
{
    public class LogHelper
    {

        /// <summary>
        /// The constructor does nothing, and every member is static, so callers need no instance.
        /// </summary>
        public LogHelper()
        {

        }

        public static void Error(string content)
        {
            DBUtility.LogHelper.Error(content);
        }


        public static void Error(string ApiMethodName, string content)
        {
            DBUtility.LogHelper.Error(ApiMethodName, content);
        }

        public static void Error(string EditionName, string ApiMethodName, string content)
        {
            DBUtility.LogHelper.Error(EditionName, ApiMethodName, content);
        }

        public static void Error(string EditionName, string ApiMethodName, string GraspBillID, string content)
        {
            DBUtility.LogHelper.Error(EditionName, ApiMethodName, GraspBillID, content);
        }
    }
}
