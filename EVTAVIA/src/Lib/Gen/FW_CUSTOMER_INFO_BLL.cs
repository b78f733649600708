/*
 * GetAllCustomerData throws what Lacking.Of returns. It reads no input.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class FW_CUSTOMER_INFO_BLL
    {
        public static object GetAllCustomerData()
        {
            throw Lacking.Of("FW_CUSTOMER_INFO_BLL.GetAllCustomerData");
        }
    }
}
