using System.Data;

namespace RALMEVEL.HashObject
{
    /// <summary>Connection and parameter preparation for the Dapper extensions.</summary>
    public class DbUtility
    {
        /// <summary>Opens the connection when it is closed.</summary>
        public static void CheckConnExecuteNoOpen(IDbConnection conn)
        {
            if (conn.State == ConnectionState.Closed) conn.Open();
        }

        /// <summary>
        /// Parameters as Dapper takes them. SQL Server needs no CLOB/BLOB wrapping of large text
        /// or binary values, so the object is passed on unchanged.
        /// </summary>
        public static object ConvertClobAndBlob(object param)
        {
            return param;
        }
    }
}
