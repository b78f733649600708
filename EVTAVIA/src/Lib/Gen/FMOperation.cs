/*
 * Group-member operations for an employee. Both methods throw what Lacking.Of returns before
 * reading any argument.
 */
using System;

namespace EVTAVIA.Controllers
{
    public class FMOperation
    {
        public int GetAllMemberGroupByEmployeeID(string v, string employeeID)
        {
            throw Lacking.Of("FMOperation.GetAllMemberGroupByEmployeeID");
        }

        public int AddGroupMember(string v, string[] sArray0, string[] sArray, string employeeID)
        {
            throw Lacking.Of("FMOperation.AddGroupMember");
        }
    }
}
