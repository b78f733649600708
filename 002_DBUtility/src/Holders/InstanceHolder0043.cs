using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0043
    {
        public static string[] GetSourceTables(BaseWEBEditionName owner, string dbName) => owner.GetDisplayFields(dbName);
    }
}
