/*
 * Reads a bill's promotion product types through the request's web edition, passing billNid first
 * and then v.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class bBillTypeId
    {
        public static DataTable GetPromoptype(string v, string billNid, string acctid)
        {
            return Editions.Web().GetPromoPtype(billNid, v);
        }
    }
}
