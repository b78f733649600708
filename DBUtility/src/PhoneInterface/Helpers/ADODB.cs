using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The ERP A8 edition's server connection (its order totals name the account set in the SQL).</summary>
    internal static class ADODB
    {
        private static readonly ServerConnection connection = new ServerConnection();

        public static ServerConnection g_Connection
        {
            get { return connection; }
        }

        internal sealed class ServerConnection
        {
            /// <summary>The rows of <paramref name="sql"/> on the default connection.</summary>
            public DataTable GetDataTable(string sql)
            {
                return Ado.Set(null, sql);
            }
        }
    }
}
