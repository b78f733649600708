using System.Data;

namespace Singletons
{
    public static class _invbarcode2
    {
        public static DataTable GetBtypeModify(string id, string loginId) { throw new System.InvalidOperationException("_invbarcode2.GetBtypeModify: the query it runs is not in this repository"); }
    }
}
