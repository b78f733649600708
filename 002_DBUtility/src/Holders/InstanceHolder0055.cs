using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0055
    {
        public static bool Check(BasePhoneInterface owner, string dbName, string loginId) => owner.IsStockAreaNoContrlInfoLimit(dbName, loginId);
    }
}
