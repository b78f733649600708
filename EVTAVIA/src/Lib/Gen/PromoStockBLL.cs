namespace EVTAVIA.Controllers
{
    /// <summary>The promotion stock lines of a promotion bill (edition class of the request).</summary>
    public class PromoStockBLL
    {
        public string mOperator { get; set; }

        public PromoStockBLL(string mOperator)
        {
            this.mOperator = mOperator;
        }

        public bool DelPromoStockByID(string typeid, string billnumberid, string dbName, string billType, string operatorID)
        {
            return Editions.Web().DelPromoStockByID(typeid, billnumberid, dbName, billType, operatorID);
        }
    }
}
