using Model;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The data class of the customer network and communication records behind BLL.Interface.MyCustomerNetworkBLL. Its queries are not in this repository: each member fails, naming itself.</summary>
    public class MyCustomerNetworkDB
    {
        public int GetCount(string pdaName, MyCustomerNetwork myCustomerNetwork)
        {
            throw NotInRepository.Rule("MyCustomerNetworkDB.GetCount");
        }

        public int GetCommunicateCount(string pdaName, MyCustomerCommunicate myCustomerCommunicate)
        {
            throw NotInRepository.Rule("MyCustomerNetworkDB.GetCommunicateCount");
        }

        public int Add(string dbName, MyCustomerNetwork model)
        {
            throw NotInRepository.Rule("MyCustomerNetworkDB.Add");
        }

        public int MyCustomerCommunicateAdd(string dbName, MyCustomerCommunicate model)
        {
            throw NotInRepository.Rule("MyCustomerNetworkDB.MyCustomerCommunicateAdd");
        }
    }
}
