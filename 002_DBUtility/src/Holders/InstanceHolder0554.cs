using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0554
    {
        public static bool AddCustypeRecord(BaseWEBEditionName owner, string btypeid, string billNid, string dbName, string billType, string typeUseruuID) => owner.BoolPtomoPtype(btypeid, billNid, dbName, billType, typeUseruuID);
    }
}
