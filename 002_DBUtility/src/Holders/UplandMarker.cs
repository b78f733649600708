using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class UplandMarker
    {
        public static DataTable Load(SendMessageXG self, string billID, string submitUser, string dbName) => self.GetAuditPigeon(billID, submitUser, dbName);
    }
}
