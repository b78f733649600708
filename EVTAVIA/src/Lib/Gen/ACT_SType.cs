/*
 * Every call to GetSTypeList throws the exception that Lacking.Of builds from its qualified name.
 */
using DBUtility;
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ACT_SType
    {
        public static DataTable GetSTypeList(string companyID, DbContext current)
        {
            throw Lacking.Of("ACT_SType.GetSTypeList");
        }
    }
}
