using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The line (route) customers of the shop pages, through the signed-in user's web edition.</summary>
    public static class WebQueryHelp
    {
        public static DataTable GetLineBtypeData(string token, Model.Web_Query.GetLineBtypeDataModel data, string logUrl)
        {
            return Editions.Web().GetLineBtypeData(data, LoginTicket.Current.DbName);
        }

        /// <summary>The lines of customers btypeIds (the edition's GetBtypeLine_BtypeID).</summary>
        public static DataTable GetStandardLineBtypeData(string token, string[] btypeIds, string logUrl)
        {
            return Editions.Web().GetBtypeLine_BtypeID(btypeIds, LoginTicket.Current.DbName);
        }
    }
}
