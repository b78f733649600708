/*
 * Each member forwards to the edition that Editions.Web picks by user.EditionName, with
 * user.DbName as the database. The DbContext argument is never read, so the account set comes only
 * from the user.
 */
using System.Data;
using DBUtility;
using EVTAVIA.Controllers;
using static Model.Web_Query;

namespace BLL.Server
{
    /// <summary>Vehicle-type (VIN) configuration: the user's edition's members, on the user's account set.</summary>
    public static class KtypeInfoServer
    {
        public static void DiffKtypeInfo(DbContext db, string ktypeId, WebUser user) => Editions.Web(user.EditionName).DiffKtypeInfo(ktypeId, user.DbName);

        /// <summary>
        /// The edition call fills recordCount for paging.
        /// </summary>
        public static DataTable GetKtypeInfoList(DbContext db, GetKtypeInfoListModel query, ref int recordCount, WebUser user) => Editions.Web(user.EditionName).GetKtypeInfoList(query, ref recordCount, user.DbName);

        public static bool SetBelrator_StockExtendInfo(DbContext db, SetBelrator_StockExtendInfoModel data, WebUser user) => Editions.Web(user.EditionName).SetBelrator_StockExtendInfo(data, user.DbName);
    }
}
