using DBUtility.PhoneInterface;

namespace Holders
{
    public static class EchoMarker
    {
        public static string Get(BasePhoneInterface owner, string loginId, string dbName) => owner.GetLoginName(loginId, dbName);

        public static string Compose(BasePhoneInterface owner, string loginId, string dbName) => owner.GetLoginName(loginId, dbName);

        public static string Invoke(BasePhoneInterface owner, string loginId, string dbName) => owner.GetLoginName(loginId, dbName);
    }
}
