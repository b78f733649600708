using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalSelfHolder129
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinAuditVehicleCYH(dbName, xw);
    }
}
