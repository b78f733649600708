/*
 * GetArchiveState throws what Lacking.Of returns, whatever company, value or connection name is
 * passed.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class CustomerArchivesBLL
    {
        public static int GetArchiveState(string companyID, string v, string dbConnectionName)
        {
            throw Lacking.Of("CustomerArchivesBLL.GetArchiveState");
        }
    }
}
