/*
 * GetList throws what Lacking.Of returns before reading its three arguments.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class PrintSetService
    {
        public static DataTable GetList(object value, object other, string v)
        {
            throw Lacking.Of("PrintSetService.GetList");
        }
    }
}
