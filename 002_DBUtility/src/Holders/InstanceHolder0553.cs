using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0553
    {
        public static string Create(BaseWEBEditionName owner, string dbName) => owner.IsUserPower(dbName);
    }
}
