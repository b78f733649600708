using System;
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

        /// <summary>The standard lines of customers: the query is not in this repository.</summary>
        public static DataTable GetStandardLineBtypeData(string token, string[] btypeIds, string logUrl)
        {
            throw new NotSupportedException("WebQueryHelp.GetStandardLineBtypeData: the standard-line query is not in this repository");
        }
    }
}
