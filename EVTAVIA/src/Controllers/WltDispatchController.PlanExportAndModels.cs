/*
 * Two controller actions and a set of data shapes. The first action trims a scanned weigh-bill
 * code and passes it to a stored procedure, then turns the returned tables into a JSON
 * WebResResult. The second action builds a legacy .xls workbook: it writes a header row, fills one
 * row per scheduled transport record for the current department, and returns the workbook as a
 * file download. The nested classes only carry data for car loads, bills, addresses, mileage,
 * tracking and distance responses.
 */
using DBUtility;
using Model;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        #region 添加磅单信息
        /// <summary>
        /// 添加磅单信息
        /// </summary>
        /// <returns></returns>
        public string AddCarLoadBillFromScan(string BillCode)
        {
            // IsSuccess starts false, and only the branch where the procedure's flag reads "false"
            // sets it to true.
            WebResResult result = new WebResResult();
            result.IsSuccess = false;
            try
            {
                //参数检查
                if (IsStrEmpty(BillCode.Trim()))
                {
                    result.Data = ResourceService.GetResourceByKey("rcdfad96103c341c");
                    return (GetJsonResult(result));
                }

                // The properties of this anonymous object are passed to GetList as the stored
                // procedure's parameters, with the trimmed code carried in DataValue.
                var sys = new { Id = "", KeyName = "", DataValue = BillCode.Trim() };
                DbContext dbContext = DbContext.GetByCurUser(ApplicationContext, this);
                try
                {
                    // string.Format with no arguments only unescapes doubled braces, so the
                    // resource text is used as the stored procedure's command text.
                    string getSqlWhere = string.Format(ResourceService.GetResourceByKey("rc8d8af204e98e0d2"));
                    // At least three result tables are expected: a flag and message row in table
                    // 0, a count in table 1, and the data rows in table 2.
                    DataTable[] dtList = WltTransManager.GetList(dbContext, getSqlWhere, sys, null, null, CommandType.StoredProcedure);
                    // This is an ordinal, case-sensitive comparison, so only the exact text
                    // "false" in the flag column takes the success branch.
                    if (ConvertHelper.ToString(dtList[0].Rows[0][ResourceService.GetResourceByKey("rc9725e5423070e42")]) == "false")
                    {
                        result.IsSuccess = true;
                        result.Total = Convert.ToInt32(dtList[1].Rows[0][0]);
                        result.Data = dtList[2];
                        return (GetJsonResult(result));
                    }
                    // In any other case the message column of the first table becomes Data, and
                    // IsSuccess stays false.
                    result.Data = ConvertHelper.ToString(dtList[0].Rows[0][ResourceService.GetResourceByKey("rc8c916f201934c85")]);
                    return (GetJsonResult(result));
                }
                finally
                {
                    // The finally block runs after either return above, so the context is disposed
                    // on every path out of the inner try.
                    if (dbContext != null) dbContext.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The exception text goes to ErrorMsg while Data gets a fixed resource message, so
                // callers can show one and log the other.
                result.ErrorMsg = ex.Message;
                result.Data = ResourceService.GetResourceByKey("rc04bb88c193997a6");
                return (GetJsonResult(result));
            }
        }
        #endregion

        #region 导出运输计划管理列表Excel
        public class NoNeedCarLoad
        {
            public string billType { get; set; }//磅单类型
            public string accountBill { get; set; }//磅单账号
            public string vchcode { get; set; }//磅单编码
            public string BillStatus { get; set; }//执行状态
        }
        /// <summary>
        /// 导出指定日期的运输计划列表Excel
        /// </summary>
        /// <param name="DispatchDate_Begin"></param>
        /// <param name="DispatchDate_End"></param>
        /// <param name="DispatchUserID"></param>
        /// <param name="Page"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public FileResult ExportDispatchReportExcel(string DispatchDate_Begin, string DispatchDate_End, string DispatchUserID, int Page, int PageSize)
        {
            // HSSFWorkbook writes the binary .xls format, which matches the MIME type below. That
            // format allows at most 65,536 rows per sheet, and the header uses one of them.
            HSSFWorkbook wk = new HSSFWorkbook();
            ISheet ws = wk.CreateSheet(ResourceService.GetResourceByKey("rc"));

            #region 输出表头
            // The header row takes index 0, so data rows are written from index 1.
            IRow row = ws.CreateRow(0);
            row.CreateCell(0).SetCellValue(ResourceService.GetResourceByKey("rce9928906daa6847"));
            row.CreateCell(1).SetCellValue(ResourceService.GetResourceByKey("rccb2da900bbfcf1ef"));
            row.CreateCell(2).SetCellValue(ResourceService.GetResourceByKey("rc"));
            row.CreateCell(3).SetCellValue(ResourceService.GetResourceByKey("rc"));
            row.CreateCell(4).SetCellValue(ResourceService.GetResourceByKey("rc"));
            row.CreateCell(5).SetCellValue(ResourceService.GetResourceByKey("rc"));
            row.CreateCell(6).SetCellValue(ResourceService.GetResourceByKey("rc"));
            row.CreateCell(7).SetCellValue(ResourceService.GetResourceByKey("rc"));
            row.CreateCell(8).SetCellValue(ResourceService.GetResourceByKey("rc"));
            #endregion
            #region 执行查询结果导出
            try
            {
                int TotalCount = 0 ;
                DbContext dbContext = DbContext.GetByCurUser(ApplicationContext, this);
                DataTable dt;
                try
                {
                    // The query is limited to the department in CurWarning.DepartMentID, and Page
                    // and PageSize restrict it to one page of results rather than the whole date
                    // range.
                    dt = WltDispatchManager.GetScheduledPage(dbContext, DispatchDate_Begin, DispatchDate_End, DispatchUserID, Page, PageSize, this.ApplicationContext.CurWarning.DepartMentID, out TotalCount);
                }
                finally
                {
                    // The context can be disposed before the rows are written because the
                    // DataTable is already fully loaded.
                    if (dbContext != null) dbContext.Dispose();
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The sheet row is i + 1 to sit below the header. Column 0 holds a 1-based
                    // sequence number, so the first record (i = 0) goes in row 1 with number 1.
                    IRow rowread = ws.CreateRow(i + 1);
                    rowread.CreateCell(0).SetCellValue(i + 1);
                    rowread.CreateCell(1).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    rowread.CreateCell(2).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    rowread.CreateCell(3).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    rowread.CreateCell(4).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    rowread.CreateCell(5).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    rowread.CreateCell(6).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    rowread.CreateCell(7).SetCellValue(ConvertHelper.ToString(dt.Rows[i][ResourceService.GetResourceByKey("rc")]));
                    ICell rateCell = rowread.CreateCell(8);
                    double rate = Math.Round((Convert.ToDouble(dt.Rows[i][ResourceService.GetResourceByKey("rc")]) + Convert.ToDouble(dt.Rows[i][ResourceService.GetResourceByKey("rc")])) / Convert.ToDouble(dt.Rows[i][ResourceService.GetResourceByKey("rc")]) * 100, 2);
                    // double.ToString uses the current culture, so the decimal separator depends
                    // on the server's culture settings.
                    rateCell.SetCellValue(rate.ToString() + ResourceService.GetResourceByKey("rc"));
                }
                //导出文件名称 
                MemoryStream ms = new MemoryStream();
                wk.Write(ms);
                // Write leaves the stream positioned at its end. Rewinding is needed, or the
                // response would start reading at the end and send no bytes.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return File(ms, "application/vnd.ms-excel", "运输计划列表.xls");
            }
            catch (Exception)
           {
                // On any exception the workbook is still returned under the same name. It contains
                // the header and whatever rows were written before the failure, and the exception
                // itself is not kept.
                MemoryStream ms = new MemoryStream();
                wk.Write(ms);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return File(ms, "application/vnd.ms-excel", "运输计划列表.xls");
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// A load built from station and line codes, with per-bill entries held in two lists of
        /// CarLoadPriority, PriorityList and BILLID, next to a scalar Priority string.
        /// </summary>
        public class CarLoad
        {
            public string DispatchStationCode { get; set; }
            public string LineCode { get; set; }
            public List<CarLoadPriority> PriorityList { get; set; }
            public string ReceiveStationCode { get; set; }
            public string Status { get; set; }
            public string ownercode { get; set; }
            public string BILLTYPE { get; set; }
            public string ACCOUNTBILL { get; set; }
            public string STYPEID { get; set; }
            public string KTYPEID { get; set; }
            public string Priority { get; set; }
            public List<CarLoadPriority> BILLID { get; set; }
        }
        /// <summary>
        /// One bill entry within a load. Quantity, volume and weight are all held as strings, so
        /// any arithmetic on them needs conversion first.
        /// </summary>
        public class CarLoadPriority
        {
            public string Location { get; set; }
            public string Remark { get; set; }
            public string Status { get; set; }
            public string vchcode { get; set; }
            public string BillID { get; set; }
            public string Priority { get; set; }
            public string Volume { get; set; }
            public string Weight { get; set; }
        }
        /// <summary>
        /// vchcode and VchCode are separate properties that differ only in case.
        /// </summary>
        public class CarLoadBillIndex
        {
            public string d_subscriber_code { get; set; }
            public string fstatus { get; set; }
            public string gb_location { get; set; }
            public string line_code { get; set; }
            public string ownercode { get; set; }
            public string remark { get; set; }
            public string subscriber_code { get; set; }
            public string vchcode { get; set; }
            public string VchCode { get; set; }//磅单编码
            public string BillType { get; set; }//单据类型
            public string AccountBill { get; set; }//磅单账号
            public string StypeID { get; set; }//计量点
            public string KtypeID { get; set; }//仓库ID
            public string Priority { get; set; }//数量
            public string Volume { get; set; }//体积
            public string Weight { get; set; }//重量
            public string BillStatus { get; set; }//执行状态
        }
        /// <summary>
        /// Pairs a transport row ID with the quantity loaded against it.
        /// </summary>
        public class CarLoadBillStatus
        {
            public string SysID { get; set; }//运输表ID
            public string Priority { get; set; }//装载数量
        }
        /// <summary>
        /// An address in both full form and detail form, plus an integer Metre value.
        /// </summary>
        public class CusAddress
        {
            /// <summary>
            /// 地址全名：省市区+详细地址
            /// </summary>
            public string FullName { get; set; }
            /// <summary>
            /// 详细地址
            /// </summary>
            public string Address { get; set; }
            public int Metre { get; set; }
        }
        /// <summary>
        /// DeviceImeis is one string that may hold several IMEIs, and the time bounds are strings
        /// rather than DateTime values.
        /// </summary>
        public class MileageStatModel
        {
            public string DeviceImeis { get; set; }
            public string BeginTime { get; set; }
            public string EndTime { get; set; }
        }
        public class DeviceImeiMileageStat
        {
            public string DeviceImei { get; set; }
            public string Date { get; set; }
            public string MileageStat { get; set; }
        }
        public class GetTrackingModel
        {
            /// <summary>
            /// Initializers supply the map type and the day-mileage flag when a request leaves them
            /// out. HasDayMileage is the string "false", not a bool.
            /// </summary>
            public string Map_Type { get; set; } = "MAP_TYPE_BAIDU";
            public string HasDayMileage { get; set; } = "false";
            public string DeviceImei { get; set; }
        }
        /// <summary>
        /// Carries both a date pair (Fromdate/Todate) and a single Date with a separate time range.
        /// SearchDateOrTime decides which of these applies.
        /// </summary>
        public class GetHistoryTrackModel
        {
            public string CarNo { get; set; }
            public string Fromdate { get; set; }
            public string Todate { get; set; }
            public string DeviceImei { get; set; }
            public string SearchDateOrTime { get; set; }//0:精确查找 ； 1：时间段查找
            public string Date { get; set; }
            public string Time_Begin { get; set; }
            public string Time_End { get; set; }
            public string TimeStamp { get; set; }
        }
        public class GPSGetHistoryModel
        {
            public string CarNo { get; set; }
            /// <summary>
            /// Unlike HasDayMileage above, this flag is a real bool.
            /// </summary>
            public bool isGetAddress { get; set; }
            public string Map_Type { get; set; } = "MAP_TYPE_BAIDU";
            public string DeviceImei { get; set; }
            public string BeginTime { get; set; }
            public string EndTime { get; set; }
        }
        /// <summary>
        /// One entry in ActualDistance.result, wrapping a single Distance.
        /// </summary>
        public class Re
        {
            public Distance distance { get; set; }
        }
        /// <summary>
        /// Holds a distance as display text plus an integer value.
        /// </summary>
        public class Distance
        {
            public string text { get; set; }
            public int value { get; set; }
        }
        /// <summary>
        /// Envelope for a distance lookup response: a status string, an optional message, and a
        /// list of result entries.
        /// </summary>
        public class ActualDistance
        {
            public string status { get; set; }
            public List<Re> result { get; set; }
            public string message { get; set; }
        }
    }
}
