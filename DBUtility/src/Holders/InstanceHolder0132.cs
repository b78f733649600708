using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0132
    {
        public static string GetUserName(SendMessageXG owner, string loginId, string dbName) => owner.GetLoginName(loginId, dbName);

        public static string Lookup(SendMessageXG owner, string loginId, string dbName) => owner.GetLoginName(loginId, dbName);
    }
}
