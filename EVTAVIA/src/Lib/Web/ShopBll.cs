using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ShopBll
    {
        /// <summary>The visits to repeat of a group: the query is not in this repository.</summary>
        public static DataTable V_VisitRetry(string groupId, string companyId)
        {
            throw new NotSupportedException("ShopBll.V_VisitRetry: the visit query is not in this repository");
        }
    }
}
