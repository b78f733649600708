/*
 * getAccountList throws InvalidOperationException on every call, before touching its ref table or
 * count, so no account list ever comes back.
 */
using System.Data;
using EVTAVIA.Controllers;

namespace Singletons
{
    public static class accountQuery_ser
    {
        public static DataTable getAccountList(LoginTicket login, string accountId, string orderType, string custNo, string custOrgCode, ref DataTable source, ref int count, int page, int pageSize, WebUser user) { throw new System.InvalidOperationException("accountQuery_ser.getAccountList: the query it runs is not in this repository"); }
    }
}
