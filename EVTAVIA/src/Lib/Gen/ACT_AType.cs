/*
 * Every call to GetATypeList throws the exception that Lacking.Of builds from its qualified name.
 */
using DBUtility;
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ACT_AType
    {
        public static DataTable GetATypeList(string companyID, DbContext current)
        {
            throw Lacking.Of("ACT_AType.GetATypeList");
        }
    }
}
