using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Customer services of the console: map address resolutions (through the user's web edition) and customer-change review.</summary>
    public static class Services
    {
        public static class CustomerDistribution
        {
            /// <summary>The customers with their contacts and addresses (the edition's GetBtypecuslodeExcel).</summary>
            public static DataTable GetAssemblyCustomerLinkDistribution(string dbName) => Editions.Web().GetBtypecuslodeExcel(dbName);

            public static int ExistsAddressResolution(string btypeId, string dbName)
            {
                return Editions.Web().isResolutionAddress(btypeId, dbName);
            }

            public static int UpdateAddressResolution(string btypeId, string longitude, string latitude, string dbName)
            {
                return Editions.Web().UpdateResolutionAddress(btypeId, longitude, latitude, dbName);
            }

            public static int AddAddressResolution(string btypeId, string longitude, string latitude, string dbName)
            {
                return Editions.Web().GetAddressResolution(btypeId, longitude, latitude, dbName);
            }

            public static int RemoveAddressResolution(string btypeIds, ref int count, string dbName)
            {
                return Editions.Web().RemoveResolution(btypeIds, ref count, dbName);
            }
        }

        public static class ModifyBtype
        {
            /// <summary>Approves customer changes (the edition's DeleteModifyBtype) in the signed-in user's account set.</summary>
            public static int DeleteModifyBtype(string ids, string userName) => Editions.Web().DeleteModifyBtype(ids, LoginTicket.Current.DbName);
        }
    }
}
