using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0036
    {
        public static bool Check(BasePhoneInterface owner, string dbName, string id) => owner.GetIsLock(dbName, id);
    }
}
