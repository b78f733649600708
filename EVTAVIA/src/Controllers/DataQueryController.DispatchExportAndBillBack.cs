/*
 * Serves three controller actions for dispatch and bill-back reporting, each scoped by the
 * controller's HubName. The export action counts grouped out-stock rows so it can enlarge the page
 * size, forces page 1, and fetches the rows through data_BLL. It writes them to an NPOI .xls
 * workbook returned as a download. On any exception it returns a workbook holding only the title
 * and header rows instead. The two bill-back actions pass their filters and paging to data_BLL and
 * return rows and total in a ResponseData serialized to JSON, with a parameter-error code and the
 * exception message on failure.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using static Model.Web_Query;
using BLL.Common;
using DBUtility;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {
        #region GetWltDataBoardByDispatchDetailReport
        public string endDate;
        /// <summary>
        /// Lays out the sheet in one pass: title in row 0, headers in row 1, data from row 2.
        /// Example: with a PageSize of 20 and 35 grouped rows, PageSize becomes 35, so the single
        /// page fetched can hold all 35.
        /// </summary>
        public FileResult ExportWltDataBoardByDispatchDetailReport(GetWltDataBoardByDispatchReportModel data)
        {
            try
            {
                int dataCount = 65535;
                // The query takes no parameters; the outer count(1) counts the groups produced by
                // the inner GROUP BY, not the underlying sale rows, and the LEFT JOIN does not
                // change that number.
                string sql = @"SELECT count(1) from
                    (select  SUM(B.Quantity) as number,        --派车数量
                   sum(B.deliveryQuantity) as dispatchnumber,     --实发数量
                   sum(B.StockNumber) as totalNumber  from wltWarehousingSale B
                   LEFT JOIN wltPartnerGroup D on B.GroupID=D.itemID 
                   where B.IsOutStock=1  and B.Status=1
                   group by  B.StypeID)A";
                // The count finishes and this context is disposed before the detail fetch below
                // runs.
                using (DbContext _db = new DbContext(PubConstant.ConnectionString, HubName))
                {
                    // Counts the grouped rows, one per B.StypeID among out-stock rows with Status
                    // 1. The page size is raised to that count only when it exceeds the incoming
                    // PageSize; otherwise the incoming PageSize stands.
                    dataCount = ((IDbConnection)_db).ExecuteSingle<int>(0, sql, null, null, null, CommandType.Text);
                    if (dataCount > data.PageSize)
                    {
                        data.PageSize = dataCount;
                    }
                }
                int total = 0;
                decimal totalAmount = 0;
                // Pinning the page to 1 together with the enlarged PageSize makes the fetch start
                // from the first row instead of an offset page.
                data.PageIndex = 1;
                string sortName = "";
                // total and totalAmount are filled by reference but not written into the sheet;
                // the empty sortName is passed through as is.
                DataTable dt = data_BLL.GetWltDataBoardByDispatchDetailReport(data, ref total, ref totalAmount, this.HubName, sortName);
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("派车实发明细");

                int esRowIndex = 0;
                // Merges columns 0 through 7 of the title row so the centered title in cell 0
                // spans them.
                CellRangeAddress range = new CellRangeAddress(esRowIndex, esRowIndex, 0, 7);
                int mergedIndex = sheet.AddMergedRegion(range);
                IRow esRows = sheet.CreateRow(esRowIndex);
                esRows.CreateCell(0).SetCellValue("派实发明细");
                // The style is created on the workbook and assigned only to the title cell, so
                // headers and data keep the default style.
                var _cellStyle = book.CreateCellStyle();
                _cellStyle.VerticalAlignment = VerticalAlignment.Center;
                _cellStyle.Alignment = HorizontalAlignment.Center;
                esRows.GetCell(0).CellStyle = _cellStyle;

                int headRowIndex = 1;
                IRow aRow = sheet.CreateRow(headRowIndex);
                aRow.CreateCell(0).SetCellValue("车牌号");
                aRow.CreateCell(1).SetCellValue("派车日期");
                aRow.CreateCell(2).SetCellValue("派车数量");
                aRow.CreateCell(3).SetCellValue("实发数量");
                aRow.CreateCell(4).SetCellValue("派车金额");
                aRow.CreateCell(5).SetCellValue("实发金额");

                //输出Excel数据
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Offset by 2 to skip the title and header rows. Every value is written as
                    // text via ToString, so numbers and dates land as strings and a DBNull becomes
                    // an empty string.
                    IRow row = sheet.CreateRow(i + 2);
                    row.CreateCell(0).SetCellValue(dt.Rows[i]["CarNumber"].ToString());
                    row.CreateCell(1).SetCellValue(dt.Rows[i]["EditTime"].ToString());
                    row.CreateCell(2).SetCellValue(dt.Rows[i]["BarCodeCount"].ToString());
                    row.CreateCell(3).SetCellValue(dt.Rows[i]["DeliveryQuantity"].ToString());
                    row.CreateCell(4).SetCellValue(dt.Rows[i]["Amount"].ToString());
                    row.CreateCell(5).SetCellValue(dt.Rows[i]["TotalAmount"].ToString());
                }

                MemoryStream ms = new MemoryStream();
                book.Write(ms);
                // Rewinds the stream so File reads the workbook from its first byte; left at the
                // end after Write, the response body would be empty.
                long vs = ms.Seek(0, System.IO.SeekOrigin.Begin);
                return File(ms, "application/ms-excel", "派实发明细.xls");
            }
            catch (Exception)
            {
                // Any failure, including in the count query or the fetch, is answered with the
                // same file name and layout minus the data rows, so the client always gets a
                // download and the exception is dropped.
                HSSFWorkbook errormessage = new HSSFWorkbook();
                ISheet errorsheet = errormessage.CreateSheet("派车实发明细");
                CellRangeAddress errorrange = new CellRangeAddress(0, 0, 0, 7);
                int errorMergedIndex = errorsheet.AddMergedRegion(errorrange);
                IRow errorrow = errorsheet.CreateRow(0);
                errorrow.CreateCell(0).SetCellValue("派实发明细");
                var _errorcellStyle = errormessage.CreateCellStyle();
                _errorcellStyle.VerticalAlignment = VerticalAlignment.Center;
                _errorcellStyle.Alignment = HorizontalAlignment.Center;
                errorrow.GetCell(0).CellStyle = _errorcellStyle;
                IRow errorrows = errorsheet.CreateRow(1);
                errorrows.CreateCell(0).SetCellValue("车牌号");
                errorrows.CreateCell(1).SetCellValue("派车日期");
                errorrows.CreateCell(2).SetCellValue("派车数量");
                errorrows.CreateCell(3).SetCellValue("实发数量");
                errorrows.CreateCell(4).SetCellValue("派车金额");
                errorrows.CreateCell(5).SetCellValue("实发金额");

                MemoryStream mserror = new MemoryStream();
                errormessage.Write(mserror);
                long vse = mserror.Seek(0, System.IO.SeekOrigin.Begin);
                return File(mserror, "application/ms-excel", "派实发明细.xls");
            }
        }
        #endregion

        #region 电子排单预约发货日期不在档期列表的回退单统计
        /// <summary>
        /// 电子排单预约发货日期不在档期列表的回退单统计
        /// </summary>
        public string GetWltQuariMexByBillBack(string ktypeID, string stypeID, int page, int pageSize)
        {
            string hub = this.HubName;
            var response = new ResponseData();
            try
            {
                var total = 0;
                var count = 0;
                // count comes back by reference separately from total; it is attached through
                // SetCount before serialization, while total goes into response.total.
                var dt = data_BLL.GetWltQuariMexByBillBack(ktypeID, stypeID, ref total, page, pageSize, hub, ref count);
                response.result = (int)StandardCode.ReturnCode.Success;
                response.total = total;
                response.rows = dt;
                return response.SetCount(count).ToJson();
            }
            catch (Exception ex)
            {
                // Every exception, whatever its cause, is reported with the ParameterError code
                // and rows stay unset.
                response.result = (int)StandardCode.ReturnCode.ParameterError;
                response.message = ExceptionHelper.ExceptionMessage(ex);
                return response.ToJson();
            }
        }
        #endregion

        #region GetWltQuariMexByBillBackReport
        /// <summary>
        /// GetWltQuariMexByBillBackReport
        /// </summary>
        public string GetWltQuariMexByBillBackReport(string beginDate, string endDate, string dispatchUserID, string btypeID, string billCode, int page, int pageSize)
        {
            string hub = this.HubName;
            var response = new ResponseData();
            try
            {
                var total = 0;
                // Unlike the action above, no separate count is returned here, so the response
                // carries only total and rows.
                var dt = data_BLL.GetWltQuariMexByBillBackReport(beginDate, endDate, dispatchUserID, btypeID, billCode, ref total, page, pageSize, hub);
                response.result = (int)StandardCode.ReturnCode.Success;
                response.total = total;
                response.rows = dt;
                return response.ToJson();
            }
            catch (Exception ex)
            {
                response.result = (int)StandardCode.ReturnCode.ParameterError;
                response.message = ExceptionHelper.ExceptionMessage(ex);
                return response.ToJson();
            }
        }
        #endregion
    }
}
