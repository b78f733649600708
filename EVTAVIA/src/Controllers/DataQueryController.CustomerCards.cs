/*
 * Serves the customer card sales pages through JSON or text queries and an Excel export.
 * CustomerCardCopyInfo queries transaction records and keeps the table in Session.
 * GetExcelCustomerCard later writes whatever table is stored there into an .xls file, so the
 * export reflects the last such query in the same session. GetCustomerCardStat1 turns optional
 * filters into a SQL condition string and also keeps its results in Session. GetDetails and
 * GetDetails1 run the same lookup by serial number and differ only in how they format results and
 * errors.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using BLL;
using Model;
using System.Data;
using Newtonsoft.Json.Linq;
using DBUtility;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Web.Security;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Timers;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats.Dml;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.SS.UserModel.Charts;
using BD.BLL;
using System.Web.Http;
using BaseHash;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 业务查询
    /// </summary>
    public partial class DataQueryController : BaseController
    {
        #region 导出客戶卡销售记录
        public FileResult GetExcelCustomerCard()
        {
            // If nothing is stored under this key, or the value is not a DataTable, the workbook
            // holds only the header row.
            DataTable dataTable = Session["CustomerCardCopyInfo"] as DataTable;
            HSSFWorkbook hSSFWorkbook = new HSSFWorkbook();
            ISheet sheet = hSSFWorkbook.CreateSheet("sheet1");
            IRow rowHeader = sheet.CreateRow(0);
            rowHeader.CreateCell(0).SetCellValue("序號");
            rowHeader.CreateCell(1).SetCellValue("日期");
            rowHeader.CreateCell(2).SetCellValue("客戶編碼");
            rowHeader.CreateCell(3).SetCellValue("客戶中文名");
            rowHeader.CreateCell(4).SetCellValue("客戶卡號");
            rowHeader.CreateCell(5).SetCellValue("流水號");
            rowHeader.CreateCell(6).SetCellValue("金額");
            if (dataTable != null)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Row 0 holds the header, so record i goes to sheet row i + 1 and is numbered
                    // i + 1; the first record (i = 0) lands on row 1 with number 1.
                    IRow row = sheet.CreateRow(i + 1);
                    row.CreateCell(0).SetCellValue(i + 1);
                    // Values are written as text through ToString, so a DBNull field gives an
                    // empty cell; the stored table must have these column names or the indexer
                    // throws.
                    row.CreateCell(1).SetCellValue(dataTable.Rows[i]["CreateTime"].ToString());
                    row.CreateCell(2).SetCellValue(dataTable.Rows[i]["BtypeID"].ToString());
                    row.CreateCell(3).SetCellValue(dataTable.Rows[i]["CnAs"].ToString());
                    row.CreateCell(4).SetCellValue(dataTable.Rows[i]["CardID"].ToString());
                    row.CreateCell(5).SetCellValue(dataTable.Rows[i]["BillNumberID"].ToString());
                    row.CreateCell(6).SetCellValue(dataTable.Rows[i]["Money"].ToString());
                }
            }
            MemoryStream memoryStream = new MemoryStream();
            hSSFWorkbook.Write(memoryStream);
            // Rewinds to the start so File reads the workbook from its first byte rather than from
            // the end of the written data.
            memoryStream.Seek(0L, SeekOrigin.Begin);
            return File(memoryStream, "application/vnd.ms-excel", "客戶卡銷售.xls");
        }
        #endregion
        #region 客戶卡詳情

        public ActionResult CustomerCardDetails()
        {
            return View();
        }
        /// <summary>
        /// 查询客户卡销售情况
        /// </summary>
        /// <param name="billnumberid">客户卡流水号</param>
        /// <returns></returns>
        public ActionResult GetDetails(string billnumberid, int pageSize, int page)
        {
            try
            {
                int TotalCount = 0;
                var query = Bd_Sale_GetDetails_BLL.Bd_Sale_GetDetails(GetWebClientInfo.GetConnectionString, billnumberid, CommonAuthorityManage.CheckUser(this));
                string result = DataToJson.DataTableToMuiltJsonUI(query, TotalCount);
                return Content(result);
            }
            catch (Exception ex)
            {
                // On any exception the plain-text response is the exception's ToString output, not
                // JSON.
                return Content(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 客户卡交易复核查询界面
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerCardCopy()
        {
            return View();
        }
        /// <summary>
        /// 客户卡交易复核查询界面查询信息
        /// </summary>
        /// <returns></returns>
        public string CustomerCardCopyInfo(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page)
        {
            WebResResult res = new WebResResult();
            try
            {
                int TotalCount = 0;
                var query = DataQueryBLLSP.GetCustomerCardCopyInfo(GetWebClientInfo.GetConnectionString, begindate, enddate, btypeid, loginid, pageSize, page, out TotalCount, CommonAuthorityManage.CheckUser(this));
                // Keeps the returned table for GetExcelCustomerCard; each new query replaces it.
                Session["CustomerCardCopyInfo"] = query;
                res.list = query;
                res.totalCount = TotalCount;
                res.val = 0;
                return JsonHelper.JsonSerializer(res);
            }
            catch (Exception ex)
            {
                res.msg = Common.PubFunction.GetErrorMsg(ex);
                // Both paths set val to 0; only a failure fills msg.
                res.val = 0;
                return JsonHelper.JsonSerializer(res);
            }
        }
        /// <summary>
        /// 客户卡统计
        /// </summary>
        /// <returns></returns>
        public string GetCustomerCardStat1(string btypeid, string loginid, string begindate, string enddate)
        {
            WebResResult res = new WebResResult();
            DataTable dt = new DataTable();
            string sqlwhere = "";
            // Each non-empty filter appends one AND condition with single quotes doubled, so
            // btypeid A'1 gives "  and a.btypeid='A''1'"; with every filter empty the condition
            // stays "".
            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlwhere += $"  and a.btypeid='{btypeid.Replace("'", "''")}'";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sqlwhere += $"  and a.loginid='{loginid.Replace("'", "''")}'";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                sqlwhere += $"  and a.CreateTime>='{begindate.Replace("'", "''")}'";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sqlwhere += $"  and a.CreateTime<='{enddate.Replace("'", "''")}'";
            }
            // Besides the result table, the call hands back a second table through dt, and both
            // are kept in Session under separate keys. This method has no catch, so a failure here
            // propagates out of the action.
            DataTable query = DataQueryBLLSP.GetCustomerCardStat1(GetWebClientInfo.GetConnectionString, sqlwhere, out dt, CommonAuthorityManage.CheckUser(this));
            Session["CustomerCardStat"] = query;
            Session["CustomerCardStatHead"] = dt;
            res.list = query;
            return JsonHelper.JsonSerializer(res);
        }
        public string GetDetails1(string billnumberid)
        {
            WebResResult res = new WebResResult();
            try
            {
                // Same lookup as GetDetails, but the result goes into the WebResResult envelope
                // and an error becomes msg instead of raw text.
                var query = Bd_Sale_GetDetails_BLL.Bd_Sale_GetDetails(GetWebClientInfo.GetConnectionString, billnumberid, CommonAuthorityManage.CheckUser(this));
                res.list = query;
                return JsonHelper.JsonSerializer(res);
            }
            catch (Exception ex)
            {
                res.msg = Common.PubFunction.GetErrorMsg(ex);
                res.val = 0;
                return JsonHelper.JsonSerializer(res);
            }
        }
    }

}
