using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>self.Bb_SetBBillNIDFg(self, ...) (the plain form in PunchListQuery.39.cs SavePromoGive).</summary>
    public static class SingletonHolder1325
    {
        public static bool DeleteSFLS_CreatePromoPtype_Promogive(BaseWEBEditionName self, string btypeid, string billNid, string dbName, string billType, string typeUseruuID) => self.Bb_SetBBillNIDFg(self, btypeid, billNid, dbName, billType, typeUseruuID);
    }
}
