/*
 * Serves two report endpoints for the delivery and dispatch board. Each first reads a query limit
 * from the database through DbContext and, if it is positive, copies it onto the request model.
 * Each then fetches a DataTable through a detail-data method that also fills a total count and a
 * decimal through ref parameters. The export action lays that table out as an NPOI HSSF workbook,
 * with a title row, a header row and then the data rows, and streams it back as a file, while the
 * dispatch action wraps the table in a common JSON result. Both turn any exception into a fallback
 * response instead of letting it propagate.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using Model;
using BLL;
using System.Web.Mvc;
using System.Configuration;
using System.IO;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.Util;
using NPOI.XSSF.UserModel;
using System.Data.SqlClient;
using static Model.Web_Query;
using System.Data.SqlTypes;
using DBUtility;
namespace EVTAVIA.Controllers
{
    public partial class DataQueryController:BaseController
    {
        /// <summary>
        /// Builds an Excel download of the delivery board detail and returns a workbook even when
        /// the query fails.
        /// </summary>
        public FileResult ExportWltDataBoardByDeliveryDetailReport(GetWltDataBoardByDeliveryReportModel data)
        {
            try
            {
                int retCode = SuccessCode;
                string sqlComm = SqlComm_GetWltDataBoardByDeliveryReportModelRetCode;
                // The connection is used only to read the limit and is disposed before the report
                // query runs.
                using (DbContext dbs = new DbContext(ConfigurationManager.ConnectionStrings[DefaultConnection].ConnectionString, this))
                {
                    retCode = dbs.ExecuteSingle<int>(QueryDbType, sqlComm);
                    // A zero or negative result leaves unchanged whatever QueryLimit the caller
                    // sent.
                    if (retCode > 0)
                    {
                        data.QueryLimit = retCode;
                    }
                }
                int totalCount = 0;
                decimal ms = 0;
                string reportTitle = WltDataBoardByDeliveryReportModel_DetailReportTitle;
                // Replaces any page size the caller sent with ExportPageSize, so this code, not
                // the client, sets how many rows the export holds.
                data.PageSize = ExportPageSize;
                DataTable data1 = GetWltDataBoardByDeliveryReportModel_DetailData(data, ref totalCount, ref ms, this, reportTitle);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook();
                ISheet sheet = hssfworkbook.CreateSheet(WltDataBoardByDeliveryReportModel_Sheet_Detail);//创建sheet
                // Merges columns 0 to 5 of row 0 so the title spans all six header columns written
                // below.
                CellRangeAddress region = new CellRangeAddress(0, 0, 0, 5);
                //合并单元格
                sheet.AddMergedRegion(region);
                IRow row = sheet.CreateRow(0);
                row.CreateCell(0).SetCellValue(XlsxName_WltDataBoardByDeliveryReportModel);
                NPOI.SS.UserModel.ICellStyle titleCellStyle = hssfworkbook.CreateCellStyle();
                titleCellStyle.VerticalAlignment = VerticalAlignment.Center;
                titleCellStyle.Alignment = HorizontalAlignment.Center;
                row.GetCell(0).CellStyle = titleCellStyle;
                IRow row2 = sheet.CreateRow(1);
                row2.CreateCell(0).SetCellValue(DeliveryDateTitle);
                row2.CreateCell(1).SetCellValue(OwnerDataIntervalOrderCountTitle);
                row2.CreateCell(2).SetCellValue(TotalDeliveryAmountTitle);
                row2.CreateCell(3).SetCellValue(AvgDeliveryDelayHoursTitle);
                row2.CreateCell(4).SetCellValue(ExpressDeliveryAvgDelayHoursTitle);
                row2.CreateCell(5).SetCellValue(NormalDeliveryAvgDelayHoursTitle);
                //填充表格数据;

                for (int i = 0; i < data1.Rows.Count; i++)
                {
                    // Data starts at sheet row 2, below the title and header rows: table row 0
                    // goes to sheet row 2, and the last of n rows goes to sheet row n+1. Every
                    // value is written as text through ToString.
                    IRow datarow = sheet.CreateRow(i + 2);
                    datarow.CreateCell(0).SetCellValue(data1.Rows[i][DeliveryDateColumn].ToString());
                    datarow.CreateCell(1).SetCellValue(data1.Rows[i][TotalDeliveryCountTitle].ToString());
                    datarow.CreateCell(2).SetCellValue(data1.Rows[i][TotalDeliveryAmountSqlTitle].ToString());
                    datarow.CreateCell(3).SetCellValue(data1.Rows[i][AvgDeliveryDelayTimeTitle].ToString());
                    datarow.CreateCell(4).SetCellValue(data1.Rows[i][ExpressDeliveryDelayTimeTitle].ToString());
                    datarow.CreateCell(5).SetCellValue(data1.Rows[i][NormalDeliveryDelayTimeTitle].ToString());
                }
                MemoryStream memoryStream = new MemoryStream();
                hssfworkbook.Write(memoryStream);
                // Rewinds the stream after writing, because the file result reads from the current
                // position and would otherwise send no content.
                memoryStream.Seek(0, SeekOrigin.Begin);
                return File(memoryStream, XlsFileType, DefaultFileName + XlsxFormat);
            }
            catch (Exception)
            {
                // On any failure the same title and header rows are built with no data rows, so
                // the client still gets a workbook and never sees the exception.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook();
                ISheet sheet = hssfworkbook.CreateSheet(WltDataBoardByDeliveryReportModel_Sheet_Detail);//创建sheet
                CellRangeAddress region = new CellRangeAddress(0, 0, 0, 5);
                //合并单元格
                sheet.AddMergedRegion(region);
                IRow row = sheet.CreateRow(0);
                row.CreateCell(0).SetCellValue(XlsxName_WltDataBoardByDeliveryReportModel);

                NPOI.SS.UserModel.ICellStyle titleCellStyle = hssfworkbook.CreateCellStyle();
                titleCellStyle.VerticalAlignment = VerticalAlignment.Center;
                titleCellStyle.Alignment = HorizontalAlignment.Center;
                row.GetCell(0).CellStyle = titleCellStyle;
                IRow row2 = sheet.CreateRow(1);
                row2.CreateCell(0).SetCellValue(DeliveryDateTitle);
                row2.CreateCell(1).SetCellValue(OwnerDataIntervalOrderCountTitle);
                row2.CreateCell(2).SetCellValue(TotalDeliveryAmountTitle);
                row2.CreateCell(3).SetCellValue(AvgDeliveryDelayHoursTitle);
                row2.CreateCell(4).SetCellValue(ExpressDeliveryAvgDelayHoursTitle);
                row2.CreateCell(5).SetCellValue(NormalDeliveryAvgDelayHoursTitle);
                MemoryStream memoryStream = new MemoryStream();
                hssfworkbook.Write(memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);
                return File(memoryStream, XlsFileType, DefaultFileName + XlsxFormat);
            }
        }

        /// <summary>
        /// Returns the dispatch board detail as a JSON string instead of a file, using the same
        /// limit lookup as the delivery export.
        /// </summary>
        public string GetWltDataBoardByDispatchReport(GetWltDataBoardByDispatchReportModel data)
        {
            try
            {
                int retCode = SuccessCode;
                decimal ms = 0;
                string sqlComm = SqlComm_GetWltDataBoardByDeliveryReportModelRetCode;
                using (DbContext dbs = new DbContext(ConfigurationManager.ConnectionStrings[DefaultConnection].ConnectionString, this))
                {
                    retCode = dbs.ExecuteSingle<int>(QueryDbType, sqlComm);
                    if (retCode > 0)
                    {
                        data.QueryLimit = retCode;
                    }
                }
                int totalCount = 0;
                // totalCount and ms are filled by the called method through ref and passed
                // straight into the success result.
                DataTable data1 = GetWltDataBoardByDispatchReportModel_DetailData(data, ref totalCount, ref ms, this, WltDataBoardByDispatchReportModel_DetailReportTitle);
                return ConvertCommonResultToJson(CreateWltDataBoardByDispatchReportModel_DetailDataResult(SuccessCode, totalCount, ms, data1));
            }
            catch (Exception ex)
            {
                // Any exception comes back as a JSON error result that carries the exception
                // message, labelled with the report title plus an exception suffix.
                return ConvertCommonResultToJson(CreateErrorCommonResult(ErrorCode, ex.Message, WltDataBoardByDispatchReportModel_DetailReportTitle + ResultJsonExceptionTitle));
            }
        }
    }
}
