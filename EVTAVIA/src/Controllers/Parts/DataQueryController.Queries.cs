using System.Data;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The data-board queries the data-query actions call: the delivery and dispatch detail reports
    /// are the edition's; the others' SQL is not in this repository (no caller's file, business
    /// class or hidden-text id gives it), so each stops with its name.
    /// </summary>
    public partial class DataQueryController
    {
        private DataTable SelectRalmevelDataBoardByTakeOrderSimpleDemo(string companyId, GetRalmevelDataBoardByDispatchReportModel data, ref int findType, ref decimal ratio, string userToken, string language) { throw new System.InvalidOperationException("SelectRalmevelDataBoardByTakeOrderSimpleDemo: the query it runs is not in this repository"); }

        private DataTable SelectRalmevelDataBoardByDispatchDetail(string companyId, GetRalmevelDataBoardByDispatchReportModel data, ref int findType, ref decimal ratio, string userToken, string language) { throw new System.InvalidOperationException("SelectRalmevelDataBoardByDispatchDetail: the query it runs is not in this repository"); }

        private DataTable GetWltDataBoardByDeliveryReportModel_DetailData(GetWltDataBoardByDeliveryReportModel data, ref int totalCount, ref decimal ms, DataQueryController controller, string reportTitle) => Editions.Web().GetWltDataBoardByDeliveryDetailReport(data, ref totalCount, ref ms, controller.DbName, reportTitle);

        private DataTable GetWltDataBoardByDispatchReportModel_DetailData(GetWltDataBoardByDispatchReportModel data, ref int totalCount, ref decimal ms, DataQueryController controller, string reportTitle) => Editions.Web().GetWltDataBoardByDispatchDetailReport(data, ref totalCount, ref ms, controller.DbName, reportTitle);

        private DataTable GetAllGjpStore(WebUser user) { throw new System.InvalidOperationException("GetAllGjpStore: the query it runs is not in this repository"); }
    }
}
