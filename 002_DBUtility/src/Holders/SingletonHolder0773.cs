using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder0773
    {
        public static DataTable Invoke(BasePhoneInterface self, string editionName, string dbName, string khtUserId, DataTable dt, string ktypeId, string stypeId) => self.getStockQty(editionName, dbName, khtUserId, dt, ktypeId, stypeId);
    }
}
