using System;
using System.Configuration;
using System.Data;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Settings and page values the actions read from the base: report titles and file names (kept
    /// in Web.config, as the code names them but does not hold their text), export limits, and the
    /// page data whose queries this repository does not hold.
    /// </summary>
    public partial class BaseController
    {
        /// <summary>Codes of the data-board results: 1 success, 0 failure.</summary>
        public int SuccessCode { get { return 1; } }
        public int ErrorCode { get { return 0; } }
        /// <summary>The value the QueryLimit lookup answers when the query finds nothing: no limit.</summary>
        public int QueryDbType { get { return 0; } }
        /// <summary>An export is written whole, not one page of it.</summary>
        public int ExportPageSize { get { return int.MaxValue; } }
        /// <summary>Exports are .xls workbooks (NPOI's HSSF format).</summary>
        public string XlsFileType { get { return "application/vnd.ms-excel"; } }
        public string XlsxFormat { get { return ".xls"; } }
        public string reorder_desc { get { return "desc"; } }

        // Text the code names but does not hold: appSettings keys of the same name.
        public string SqlComm_GetWltDataBoardByDeliveryReportModelRetCode { get { return Setting("SqlComm_GetWltDataBoardByDeliveryReportModelRetCode"); } }
        public string DefaultFileName { get { return Setting("DefaultFileName"); } }
        public string WltDataBoardByDeliveryReportModel_DetailReportTitle { get { return Setting("WltDataBoardByDeliveryReportModel_DetailReportTitle"); } }
        public string WltDataBoardByDeliveryReportModel_Sheet_Detail { get { return Setting("WltDataBoardByDeliveryReportModel_Sheet_Detail"); } }
        public string XlsxName_WltDataBoardByDeliveryReportModel { get { return Setting("XlsxName_WltDataBoardByDeliveryReportModel"); } }
        public string WltDataBoardByDispatchReportModel_DetailReportTitle { get { return Setting("WltDataBoardByDispatchReportModel_DetailReportTitle"); } }
        public string ResultJsonExceptionTitle { get { return Setting("ResultJsonExceptionTitle"); } }
        public string DeliveryDateTitle { get { return Setting("DeliveryDateTitle"); } }
        public string OwnerDataIntervalOrderCountTitle { get { return Setting("OwnerDataIntervalOrderCountTitle"); } }
        public string TotalDeliveryAmountTitle { get { return Setting("TotalDeliveryAmountTitle"); } }
        public string AvgDeliveryDelayHoursTitle { get { return Setting("AvgDeliveryDelayHoursTitle"); } }
        public string ExpressDeliveryAvgDelayHoursTitle { get { return Setting("ExpressDeliveryAvgDelayHoursTitle"); } }
        public string NormalDeliveryAvgDelayHoursTitle { get { return Setting("NormalDeliveryAvgDelayHoursTitle"); } }
        public string DeliveryDateColumn { get { return Setting("DeliveryDateColumn"); } }
        public string TotalDeliveryCountTitle { get { return Setting("TotalDeliveryCountTitle"); } }
        public string TotalDeliveryAmountSqlTitle { get { return Setting("TotalDeliveryAmountSqlTitle"); } }
        public string AvgDeliveryDelayTimeTitle { get { return Setting("AvgDeliveryDelayTimeTitle"); } }
        public string ExpressDeliveryDelayTimeTitle { get { return Setting("ExpressDeliveryDelayTimeTitle"); } }
        public string NormalDeliveryDelayTimeTitle { get { return Setting("NormalDeliveryDelayTimeTitle"); } }
        public string T60_BaseProductLineName { get { return Setting("T60_BaseProductLineName"); } }

        /// <summary>appSettings IsExecCRM: 1 when the CRM pages are in use.</summary>
        public int IsExecCRM
        {
            get { int v; return int.TryParse(ConfigurationManager.AppSettings["IsExecCRM"], out v) ? v : 0; }
        }

        /// <summary>The action being run, as the payment log records it.</summary>
        public string ActionCurrent { get { return Convert.ToString(RouteData.Values["action"]); } }
        public Controller ctl { get { return this; } }
        public string Param { get { return Request["id"]; } }
        public string QueryWhere { get { return SessionText("QueryWhere"); } }
        public string IdGId { get { return SessionText("IdGId"); } }

        /// <summary>The field holds the page's JSON as it is.</summary>
        public string GetPageFieldJson(string field) { return field; }
        /// <summary>The partition value of the page, "0" when it has none.</summary>
        public string GetTreeLeftData(string partition) { return string.IsNullOrEmpty(partition) ? "0" : partition; }
        /// <summary>The daily-style tables are shown as the query gives them.</summary>
        public DataTable boolTable(DataTable table) { return table; }
        public DataTable boolAppTable(DataTable table, int indexType) { return table; }

        /// <summary>
        /// Page data whose query is not in this repository (no caller's file, business class or
        /// hidden-text id gives it): the call stops with the member's name.
        /// </summary>
        private static InvalidOperationException QueryNotInRepository(string member)
        {
            return new InvalidOperationException("BaseController." + member + ": the query it runs is not in this repository");
        }

        public DataTable BusinessReportFormsDataSource(string filter) { throw QueryNotInRepository("BusinessReportFormsDataSource"); }
        public DataTable GetMessageTable(string state) { throw QueryNotInRepository("GetMessageTable"); }
        public DataTable GetDispatchTable(string billIds) { throw QueryNotInRepository("GetDispatchTable"); }
        public DataTable GetDispatchDriverTable(string carLoadBillId) { throw QueryNotInRepository("GetDispatchDriverTable"); }
        public DataTable GetDispatchUserTable(string carLoadBillId, string driverUserId, int kind) { throw QueryNotInRepository("GetDispatchUserTable"); }
        public DataTable ValidateBillIDIsSecessd(string billId) { throw QueryNotInRepository("ValidateBillIDIsSecessd"); }
        public string getwhere(string dbName, string beginField, string endField, string loginId) { throw QueryNotInRepository("getwhere"); }
        public bool IsRoleStorageKeepers(string userName) { throw QueryNotInRepository("IsRoleStorageKeepers"); }
        public int GetAttendanceType(string option) { throw QueryNotInRepository("GetAttendanceType"); }
        public bool ClearPhotoFiles(DataTable files, string tableColumn) { throw QueryNotInRepository("ClearPhotoFiles"); }
    }
}
