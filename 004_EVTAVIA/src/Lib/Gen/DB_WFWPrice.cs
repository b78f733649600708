using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class DB_WFWPrice
    {
        public static DataTable GetWFWPrice(object dBName, string v)
        {
            throw Lacking.Of("DB_WFWPrice.GetWFWPrice");
        }
    }
}
