namespace EVTAVIA.Controllers
{
    public static class CabinSalesBLL
    {
        /// <summary>Sets a customer's producer through the user's web edition.</summary>
        public static int SetProducer(string userId, string btypeId, string producer, string dbName)
        {
            return Editions.Web().SetProducer(btypeId, producer, dbName);
        }
    }
}
