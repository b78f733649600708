using System;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using DBUtility;

namespace ClassLibraryMD
{
    /// <summary>
    /// Server checks on the account-set database (DbHelperSQL.connectionString). The text transforms
    /// enccZhuRu, entexec and entdeszip are not in this repository: they fail, naming themselves.
    /// </summary>
    public class sqlServer
    {
        public static sqlServer New()
        {
            return new sqlServer();
        }

        /// <summary>"True" when the host answers a ping of the given size, otherwise "False".</summary>
        public string Ping(string host, int bufferSize)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return (ping.Send(host, 3000, new byte[bufferSize]).Status == IPStatus.Success).ToString();
                }
            }
            catch (Exception)
            {
                return false.ToString();
            }
        }

        /// <summary>The first value of a query as text ("" when there is none).</summary>
        public string GetScalar(string sql, int timeoutSeconds)
        {
            using (SqlConnection conn = new SqlConnection(DbHelperSQL.connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn) { CommandTimeout = timeoutSeconds })
            {
                conn.Open();
                object value = cmd.ExecuteScalar();
                return value == null || value == DBNull.Value ? string.Empty : value.ToString();
            }
        }

        /// <summary>A text result as a number (0 when it is not one).</summary>
        public int ResultValue(string result)
        {
            int value;
            return int.TryParse(result, out value) ? value : 0;
        }

        public string enccZhuRu(string text, string key)
        {
            throw new NotSupportedException("sqlServer.enccZhuRu: the transform is not in this repository.");
        }

        public string entexec(string operation, string text)
        {
            throw new NotSupportedException("sqlServer.entexec(" + operation + "): the transform is not in this repository.");
        }

        public string entdeszip(string text)
        {
            throw new NotSupportedException("sqlServer.entdeszip: the transform is not in this repository.");
        }
    }
}
