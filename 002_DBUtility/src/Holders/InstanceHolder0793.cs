using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0793
    {
        public static bool Invoke(BaseWEBEditionName owner, string day, string dbName) => owner.ifdatejiaban(day, dbName);
    }
}
