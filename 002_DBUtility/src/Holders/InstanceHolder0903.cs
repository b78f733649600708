using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0903
    {
        public static string Resolve(BasePhoneInterface owner, string dbName, string limitNum, string idObj, string loginId) => owner.GetLimitTable(dbName, limitNum, idObj, loginId);
    }
}
