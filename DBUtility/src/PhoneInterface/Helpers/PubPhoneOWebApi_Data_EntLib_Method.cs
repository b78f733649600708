using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The client of the ERP's phone web API at a server (the ERP A8 edition's GPS and sign-in
    /// queries). The API's address and message format are not in this repository: each call
    /// fails, naming itself.
    /// </summary>
    internal class PubPhoneOWebApi_Data_EntLib_Method
    {
        /// <summary>The API client of the server <paramref name="serverIP"/>.</summary>
        public PhoneOWebApi GetPhoneOWebApi(string serverIP)
        {
            return new PhoneOWebApi(serverIP);
        }

        internal sealed class PhoneOWebApi
        {
            public PhoneOWebApi(string serverIP)
            {
                ServerIP = serverIP;
            }

            public string ServerIP { get; private set; }

            public DataTable GetDataTable(string request, Encoding encoding)
            {
                throw NotInRepository.Rule("PhoneOWebApi.GetDataTable");
            }

            public object GetScalar(string request)
            {
                throw NotInRepository.Rule("PhoneOWebApi.GetScalar");
            }

            public DataSet GetDataSet(string sql)
            {
                throw NotInRepository.Rule("PhoneOWebApi.GetDataSet");
            }
        }
    }
}
