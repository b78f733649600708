using System.Data;

namespace BLL
{
    /// <summary>The car-load lists of the dispatch export pages, from the signed-in user's web edition.</summary>
    public class RalmevelManifest
    {
        /// <summary>The lines of one car-load bill (the car-load list export).</summary>
        public static DataTable GetLoadBillBodyBill_FindByIDV3(string userId, string billId, object controllerContext)
        {
            RequestUser user = RequestUser.Current;
            return user.WebEdition.GetBelratorCarLoadBillBody(billId, user.DbName);
        }

        /// <summary>The detail lines of one car-load bill (the detail export).</summary>
        public static DataTable GetLoadBillBodyBill_FindByIDCP(string userId, string billId, object controllerContext)
        {
            RequestUser user = RequestUser.Current;
            return user.WebEdition.GetBelratorCarLoadBillBodyDetailExcel(billId, user.DbName);
        }
    }
}
