/*
 * Forwards two count queries for one PDA name to the data-layer object dal: one filtered by a
 * customer-network model, one by a communication model.
 */
using DBUtility.PhoneInterface;
using Model;
using System;

namespace BLL.Interface
{
    public partial class MyCustomerNetworkBLL
    {
        public int GetCount(string pdaName, MyCustomerNetwork myCustomerNetwork)
        {
            return dal.GetCount(pdaName, myCustomerNetwork);
        }

        public int GetCommunicateCount(string pdaName, MyCustomerCommunicate myCustomerCommunicate)
        {
            return dal.GetCommunicateCount(pdaName, myCustomerCommunicate);
        }

    }
}
