/*
 * Reads the current login ticket once, then asks the edition chosen by its EditionName for the
 * list.
 */
using System.Data;
using DBUtility.WEBEditionName;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The customer-change review list, read through the signed-in user's edition.</summary>
    public static class bll
    {
        public static DataTable GetModifyCustomerList(string dataType, string uploadLoginId, string state, string uploadZt, string startDate, string endDate, string customerId, string loginUser)
        {
            LoginTicket login = LoginTicket.Current;
            // The ticket's DbName goes last, after the eight caller values, so the edition is also
            // given the user's database name.
            return BaseWEBEditionName.GetInstance(login.EditionName).GetModifyCustomerList(dataType, uploadLoginId, state, uploadZt, startDate, endDate, customerId, loginUser, login.DbName);
        }
    }
}
