/*
 * GetLocalInfo stops every call with an InvalidOperationException, so no table is ever returned.
 */
using System.Data;

namespace Singletons
{
    public static class WLTSystem
    {
        public static DataTable GetLocalInfo(string orgId, string tableType, string operatorId) { throw new System.InvalidOperationException("WLTSystem.GetLocalInfo: the query it runs is not in this repository"); }
    }
}
