/*
 * Every call to GetBusinessList throws the exception that Lacking.Of builds from its qualified
 * name.
 */
using DBUtility;
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ACT_Business
    {
        public static DataTable GetBusinessList(string companyID, DbContext current)
        {
            throw Lacking.Of("ACT_Business.GetBusinessList");
        }
    }
}
