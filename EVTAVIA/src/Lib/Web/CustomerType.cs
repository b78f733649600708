using System.Data;

namespace EVTAVIA.Controllers
{
    public static class CustomerType
    {
        /// <summary>The ordering units of a product (the edition's GetOrderingUnit) in the signed-in user's account set.</summary>
        public static DataTable GetOrderingUnit(string connectionString, string distributor, string ptypeId) => Editions.Web().GetOrderingUnit(LoginTicket.Current.DbName, ptypeId);
    }
}
