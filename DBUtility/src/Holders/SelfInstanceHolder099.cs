using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SelfInstanceHolder099
    {
        internal static bool AddCustypeRecord(ElvaRex_3 self, string btypeid, string billNid, string dbName, string billType, string typeUseruuID) => self.BoolEtomoEtype(btypeid, billNid, dbName, billType, typeUseruuID);
    }
}
