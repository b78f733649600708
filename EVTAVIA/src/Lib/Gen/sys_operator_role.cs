/*
 * Looking up rights by parent, from two long ids and a string, throws Lacking.Of's exception.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class sys_operator_role
    {
        public static DataTable fnGetEquityRightByParent(long v1, long v2, string v3)
        {
            throw Lacking.Of("sys_operator_role.fnGetEquityRightByParent");
        }
    }
}
