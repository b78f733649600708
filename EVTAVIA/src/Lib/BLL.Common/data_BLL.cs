/*
 * Forwards dispatch data-board and bill-return queries to the object that Editions.Web() returns.
 * No edition name is passed, so the edition choice is left to that call. Row totals and sums come
 * back through ref parameters that the caller declares.
 */
using System.Data;
using EVTAVIA.Controllers;
using static Model.Web_Query;

namespace BLL.Common
{
    /// <summary>Dispatch data-board and bill-return queries of the signed-in user's web edition.</summary>
    public static class data_BLL
    {
        public static DataTable GetWltDataBoardByDispatchDetailReport(GetWltDataBoardByDispatchReportModel model, ref int total, ref decimal totalAmount, string dbName, string sortName)
        {
            return Editions.Web().GetWltDataBoardByDispatchDetailReport(model, ref total, ref totalAmount, dbName, sortName);
        }

        /// <summary>
        /// The call goes to the edition's GetWltLiBangByBillBack, not to a member of this method's
        /// name. The total and count results are separate ref values.
        /// </summary>
        public static DataTable GetWltQuariMexByBillBack(string ktypeID, string stypeID, ref int total, int page, int pageSize, string dbName, ref int count)
        {
            return Editions.Web().GetWltLiBangByBillBack(ktypeID, stypeID, ref total, page, pageSize, dbName, ref count);
        }

        public static DataTable GetWltQuariMexByBillBackReport(string beginDate, string endDate, string dispatchUserID, string btypeID, string billCode, ref int total, int page, int pageSize, string dbName)
        {
            return Editions.Web().GetWltQuariMexByBillBackReport(beginDate, endDate, dispatchUserID, btypeID, billCode, ref total, page, pageSize, dbName);
        }
    }
}
