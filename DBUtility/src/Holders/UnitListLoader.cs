using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetPTypeUnitCYList(dbName, strWhere, index) (the 3-argument form the other editions declare).</summary>
    public static class UnitListLoader
    {
        internal static DataTable Load(ERPA8Top_98_3 self, string dbName, string strWhere, int? index) => self.GetPTypeUnitCYList(dbName, strWhere, index);
    }
}
