using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Runs a command of the 13.0 edition's group-sale queries.</summary>
    internal static class createSQLconnection
    {
        /// <summary>The rows the command returns; its connection is opened for the call and then closed.</summary>
        public static DataTable ExecuteReader(SqlCommand command)
        {
            using (SqlConnection conn = command.Connection)
            using (command)
                return Ado.Table(conn, command.CommandText);
        }
    }
}
