using System.Data;
using EVTAVIA.Controllers;

namespace Singletons
{
    public static class _invbarcode2
    {
        /// <summary>A customer's change record (the edition's UpdateBtypeModify) in the signed-in user's account set.</summary>
        public static DataTable GetBtypeModify(string id, string loginId) => Editions.Web().UpdateBtypeModify(id, LoginTicket.Current.DbName);
    }
}
