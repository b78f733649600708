using DBUtility;

namespace Holders
{
    public static class ProtectedSelfHolder109
    {
        public static bool Invoke(PublicClassInfo info, string dbName, string loginId) => info.IsAdmin(dbName, loginId);
    }
}
