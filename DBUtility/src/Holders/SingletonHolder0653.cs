using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder0653
    {
        internal static bool Invoke(WebEditionQueryProvider self, string btypeId, string billNid, string dbName, string billType, string typeUserUuid) => self.BoolPtomoPtype(btypeId, billNid, dbName, billType, typeUserUuid);
    }
}
