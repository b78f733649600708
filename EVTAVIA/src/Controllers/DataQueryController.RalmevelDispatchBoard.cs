/*
 * Two report actions share one preamble: they look up a t_CompanyCode row and, if it yields a
 * positive CompanyID, write that value into data.CompanyID before querying. The export action runs
 * the simple board query and writes the rows into an in-memory .xls workbook under a two-row
 * header, then returns it as a file. On any exception it returns a workbook that holds only the
 * header. The detail action runs the detail query and returns its rows, with the query type and
 * ratio the query can change through ref, as a JSON string, or as error JSON on failure.
 */
using BLL;
using DBUtility;
using Model;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http.Formatting;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {
        /// <summary>
        /// 势能图——按调度员统计导出大板【超期，2024-07-12】
        /// </summary>
        /// <returns></returns>
        public FileResult ExportRalmevelDataBoardByDispatchReport(Web_Query.GetRalmevelDataBoardByDispatchReportModel data)
        {
            // Every failure in the block, including the database lookup, falls through to the
            // catch, which still returns a downloadable header-only workbook instead of an error.
            try
            {
                #region 传参验证
                int IsExist = 0;
                string SelectExistSql = @"
                    SELECT TOP 1 CompanyID 
                    FROM t_CompanyCode 
                    WHERE bDelete = 0 
                        AND CompanyID > 0 
                        AND ID =@p0;
";

                using (DbContext dbContext = DbContext.GetDbContext(CommonMethod.GetDBEncryptConnectionString(), this.UserToken))
                {
                    // The query returns at most one CompanyID, and only from rows that are not
                    // deleted and have a CompanyID above zero.
                    IsExist = dbContext.ExecuteSingle<int>(0, SelectExistSql, commandType: CommandType.Text);

                    // A result of zero or below leaves data.CompanyID as the caller sent it.
                    if (IsExist > 0)
                    {
                        data.CompanyID = IsExist;
                    }
                }
                #endregion


                // These start at simple mode and a ratio of 1 but are passed by ref, so the query
                // can change them.
                int iFindType = 1;//查询类型 1 简易模式 2 详细模式
                decimal ratio = 1m;//货物毛重等比
                // Marks the request as an export for the query method; the detail action never
                // sets this flag.
                data.IsExport = 1;

                #region 数据查询

                #region 简易模式
                // The query receives both CurrentUser.CompanyID and data, whose CompanyID may have
                // just been replaced.
                DataTable tableList = SelectRalmevelDataBoardByTakeOrderSimpleDemo(CurrentUser.CompanyID, data, ref iFindType, ref ratio, UserToken, GetLocalizedLanguage());
                #endregion

                #endregion

                #region 导出Excel

                #region 模板格式

                //获得Workbook工作薄对象
                HSSFWorkbook workbook = NPOIMethod.CreateHSSFWorkbook();

                //创建有数据的Sheet,设置列宽亦写入行
                ISheet sheet1 = NPOIMethod.CreateSheet(workbook, LanguageHelper.GetMessage("WebApi_com_excel_result"));

                // NPOI takes the arguments as first row, last row, first column and last column,
                // so the title in row 0 spans columns 0 to 3.
                NPOI.SS.Util.CellRangeAddress region1 = new NPOI.SS.Util.CellRangeAddress(0, 0, 0, 3);
                int result1 = sheet1.AddMergedRegion(region1);

                #region 设置行
                //创建行
                IRow SheetOtherRow = sheet1.CreateRow(0);
                SheetOtherRow.CreateCell(0).SetCellValue(LanguageHelper.GetMessage("WebApi_com_basicData"));

                //设置表头样式
                ICellStyle style = NPOIMethod.CreateNormalCellStyle(workbook);
                style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                style.Alignment = HorizontalAlignment.Center;
                // The style is applied only to the title cell; the data rows use the default
                // style.
                SheetOtherRow.Cells[0].CellStyle = style;

                //创建Excel Dm比例行
                IRow SheetOtherDmRow = sheet1.CreateRow(1);
                SheetOtherDmRow.CreateCell(0).SetCellValue(LanguageHelper.GetMessage("WebApi_com_dm"));
                SheetOtherDmRow.CreateCell(1).SetCellValue(LanguageHelper.GetMessage("WebApi_query_weightLogarithmicRatio"));
                #endregion

                #endregion

                #region 导出数据
                // Data starts below the two header rows, so table row i goes to sheet row i + 2;
                // for example, table row 0 lands in sheet row 2.
                for (int i = 0; i < tableList.Rows.Count; i++)
                {
                    //创建Excel行
                    IRow sheetrow = sheet1.CreateRow(i + 2);

                    // Both values are written as text, so Total is stored as a string rather than
                    // a number. A missing DispatchName or Total column throws and is handled by
                    // the catch.
                    sheetrow.CreateCell(0).SetCellValue(tableList.Rows[i]["DispatchName"].ToString());
                    sheetrow.CreateCell(1).SetCellValue(tableList.Rows[i]["Total"].ToString());
                }

                #endregion

                #region 生成Excel

                MemoryStream ms = new MemoryStream();

                //写入到客户端
                workbook.Write(ms);

                // Rewinds the stream after the write so that the file result reads the workbook
                // from its first byte rather than from the end.
                long exportLen = ms.Seek(0, System.IO.SeekOrigin.Begin);

                // The content type and the file name come from localized messages, with ".xls"
                // appended to match the HSSF binary format.
                return File(ms, LanguageHelper.GetMessage("WebApi_com_fileType"), $@"{LanguageHelper.GetMessage("WebApi_com_fileNameDataBoardByDispatch")}.xls");

                #endregion
                #endregion

            }
            catch (Exception)
            {
                // Builds only the header in a new workbook, so the caller gets an empty report
                // instead of an exception.
                HSSFWorkbook excelHssfWorkbook = NPOIMethod.CreateHSSFWorkbook();

                ISheet sheet1 = NPOIMethod.CreateSheet(excelHssfWorkbook, $@"{LanguageHelper.GetMessage("WebApi_com_excel_result")}");
                // Unlike the success path, this merge spans rows 0 to 1 and columns 0 to 5.
                NPOI.SS.Util.CellRangeAddress region = new NPOI.SS.Util.CellRangeAddress(0, 1, 0, 5);
                int regionResult = sheet1.AddMergedRegion(region);

                #region 设置行
                //创建行
                IRow excelHssfRow1 = sheet1.CreateRow(0);
                excelHssfRow1.CreateCell(0).SetCellValue(LanguageHelper.GetMessage("WebApi_com_basicData"));
                //设置表头样式
                ICellStyle styleHead = NPOIMethod.CreateNormalCellStyle(excelHssfWorkbook);
                styleHead.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                styleHead.Alignment = HorizontalAlignment.Center;
                excelHssfRow1.Cells[0].CellStyle = styleHead;

                IRow excelHssfRow2 = sheet1.CreateRow(1);
                excelHssfRow2.CreateCell(0).SetCellValue(LanguageHelper.GetMessage("WebApi_com_dm"));
                excelHssfRow2.CreateCell(1).SetCellValue(LanguageHelper.GetMessage("WebApi_query_weightLogarithmicRatio"));
                #endregion

                //写入到客户端
                MemoryStream ms = new MemoryStream();
                excelHssfWorkbook.Write(ms);

                long exportLen = ms.Seek(0, System.IO.SeekOrigin.Begin);

                return File(ms, LanguageHelper.GetMessage("WebApi_com_fileType"), $@"{LanguageHelper.GetMessage("WebApi_com_fileNameDataBoardByDispatch")}.xls");
            }
        }

        /// <summary>
        /// 势能图——按调度员统计大板详情【超期，2024-07-12】
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string GetRalmevelDataBoardByDispatchDetailReport(Web_Query.GetRalmevelDataBoardByDispatchReportModel data)
        {
            // Any exception, including a failed company lookup, becomes error JSON with code 3,
            // not a thrown error.
            try
            {
                #region 传参验证
                int IsExist = 0;
                string SelectExistSql = @"
                    SELECT TOP 1 CompanyID 
                    FROM t_CompanyCode 
                    WHERE bDelete = 0 
                        AND CompanyID > 0 
                        AND ID =@p0;
";

                using (DbContext dbContext = DbContext.GetDbContext(CommonMethod.GetDBEncryptConnectionString(), this.UserToken))
                {
                    IsExist = dbContext.ExecuteSingle<int>(0, SelectExistSql, commandType: CommandType.Text);

                    if (IsExist > 0)
                    {
                        data.CompanyID = IsExist;
                    }
                }
                #endregion

                // These are passed by ref to the detail query and then sent back in the JSON, so
                // the client gets the values the query settled on.
                int iFindType = 1;//查询类型 1 简易模式 2 详细模式
                decimal ratio = 1m;//货物毛重等比

                #region 数据查询

                #region 简易模式
                var tableList = SelectRalmevelDataBoardByDispatchDetail(CurrentUser.CompanyID, data, ref iFindType, ref ratio, UserToken, GetLocalizedLanguage());
                #endregion

                #endregion
                // The leading 1 is the success code passed to ConvertToJson, together with the
                // final iFindType, ratio and result rows.
                return Web_API.Instance().GetDataJson(Web_API.Instance().ConvertToJson(1, iFindType, ratio, tableList));
            }
            catch (Exception ex)
            {
                // The response carries both the exception message and a localized error text.
                return Web_API.Instance().GetDataJson(Web_API.Instance().ErrorJsonReturn(3, ex.Message, LanguageHelper.GetMessage("WebApi_error_e05")));
            }
        }
    }
}
