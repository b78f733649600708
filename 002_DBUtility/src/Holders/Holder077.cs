using DBUtility.WEBEditionName;

namespace Holders
{
    public static class Holder077
    {
        public static string[] Load(BaseWEBEditionName owner, string dbName) => owner.GetDisplayFields(dbName);
    }
}
