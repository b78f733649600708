using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel1343
    {
        public static DataTable Load(SendMessageXG self, string billID, string dbName) => self.GetSubmitAuditPigeon(billID, dbName);
    }
}
