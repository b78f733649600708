namespace EVTAVIA.Controllers
{
    /// <summary>The promotion employees of a promotion bill (edition class of the request).</summary>
    public class PromoEtypeBLL
    {
        public bool DelPromoEtype(string btypeid, string billnumberid, string dbName, string billType, string userId)
        {
            return Editions.Web().DelPromoEtype(btypeid, billnumberid, dbName, billType, userId);
        }
    }
}
