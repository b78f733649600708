using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel1093
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.GetBelrator_BillUserFieldCYList(dbName, xw);
    }
}
