/*
 * The constructor ignores loginUserId and stores nothing. GetCoverFlag throws what Lacking.Of
 * returns.
 */
using System;

namespace EVTAVIA.Controllers
{
    public class CustomerBLL
    {
        public CustomerBLL(string loginUserId)
        {
        }

        public dynamic GetCoverFlag(string tenantCode)
        {
            throw Lacking.Of("CustomerBLL.GetCoverFlag");
        }
    }
}
