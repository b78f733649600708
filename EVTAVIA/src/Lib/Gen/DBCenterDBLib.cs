/*
 * GetTableWithPaging throws what Lacking.Of returns before using its argument.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class DBCenterDBLib
    {
        public static dynamic GetTableWithPaging(string v)
        {
            throw Lacking.Of("DBCenterDBLib.GetTableWithPaging");
        }
    }
}
