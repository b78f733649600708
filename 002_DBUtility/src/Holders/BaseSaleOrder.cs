using DBUtility.PhoneInterface;

namespace Holders
{
    public static class BaseSaleOrder
    {
        public static string WhereWxClient(BasePhoneInterface owner, string dbName, string typeName) => owner.IsGetSysDataValues(dbName, typeName);
    }
}
