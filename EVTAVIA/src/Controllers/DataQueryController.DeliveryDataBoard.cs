/*
 * Serves the delivery data board as JSON summary and detail queries and as an .xls export. Each
 * action first reads an integer from T_GL_Define under the same define name and hands it to
 * data.Validate, then fetches rows through WLTGenerateWayHelper.GenerateWayForOutbound, choosing
 * the dataset name from a WLTDatasetTypeEmnu value. The JSON actions return the table together
 * with rowCount and totalCount as the helper leaves them. The export asks for page 1 with a very
 * large count and writes two columns into a workbook, and it still returns a header-only workbook
 * if anything throws.
 */
using DBUtility;
using Model;
using static Model.Web_Query;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    #region DataQueryController 分析数据看板控制器类

    /// <summary>
    /// 分析数据看板控制器类
    /// </summary>
    public partial class DataQueryController : BaseController
    {
        #region Action 看板相关

        /// <summary>
        /// 获取公司出车单数据看板
        /// </summary>
        /// <param name="data">数据实体</param>
        /// <returns>结果</returns>
        public string GetWltDataBoardByDeliveryReport(GetWltDataBoardByDeliveryReportModel data)
        {
            try
            {
                int count = 1000;
                string selectSql = "SELECT DefineValue FROM dbo.T_GL_Define WHERE DefineName = 'GetWltDataBoardByDeliveryReport'";
                using (DbContext response = DbHelper.CreateDbContext(ConnById.ConnStrVicdescription, ClientIP))
                {
                    // The stored value replaces the initial 1000, and Validate runs only when that
                    // value is positive, so zero or a negative setting skips validation.
                    count = DapperExtensions.ExecuteSingle<int>(response, 0, selectSql, null, null, null, CommandType.Text);
                    if (count > 0) data.Validate(count);
                }

                // rowCount and totalCount go to the helper by reference, and the response reports
                // whatever values they hold after the call.
                int rowCount = 1000;
                decimal totalCount = 0;
                // 获取参数
                string outputFormat = "XML";
                // The summary dataset comes from GetWltDataBoardByOutBound, while the detail
                // action uses GetWltDataBoardByOutBoundDetail.
                DataTable dt = WLTGenerateWayHelper.GenerateWayForOutbound(
                    WLTDatasetNameUtils.GetDatasetName(WLTDatasetTypeEmnu.GetWltDataBoardByOutBound),
                    data, ref rowCount, ref totalCount, ClientIP, outputFormat);

                return ResponseToJson(RetFlag.Success, rowCount, totalCount, dt);
            }
            catch (Exception ex)
            {
                // Only the exception message is returned, with the same "ID:1001" tag that the
                // detail action uses.
                return ResponseToJson(RetFlag.Error, ex.Message, "ID:1001");
            }
        }

        /// <summary>
        /// 导出公司出车单数据看板
        /// </summary>
        /// <param name="data">数据实体</param>
        /// <returns>文件</returns>
        public FileResult ExportWltDataBoardByDeliveryReport(GetWltDataBoardByDeliveryReportModel data)
        {
            DataTable dt = new DataTable();
            try
            {
                string selectSql = "SELECT DefineValue FROM dbo.T_GL_Define WHERE DefineName = 'GetWltDataBoardByDeliveryReport'";
                using (DbContext response = DbHelper.CreateDbContext(ConnById.ConnStrVicdescription, ClientIP))
                {
                    // dt first holds the setting lookup and is replaced later by the board data.
                    dt = response.Select(selectSql, null, null, null, CommandType.Text);
                }

                // No matching row means Validate is skipped. Otherwise the first cell is converted
                // with ObjToInt and passed on even if it is zero or negative, unlike the JSON
                // actions.
                if (dt.Rows.Count > 0)
                {
                    data.Validate(dt.Rows[0][0].ObjToInt());
                }

                // The export requests page 1 with a row count of ten million, rather than the 1000
                // the JSON actions start from.
                int count = 10000000;
                decimal totalCount = decimal.Zero;
                data.PageIndex = 1;

                // 获取参数
                string outputFormat = "XML";
                dt = WLTGenerateWayHelper.GenerateWayForOutbound(
                    WLTDatasetNameUtils.GetDatasetName(WLTDatasetTypeEmnu.GetWltDataBoardByOutBound),
                    data, ref count, ref totalCount, ClientIP, outputFormat);

                // HSSFWorkbook writes the legacy .xls format, which holds at most 65,536 rows per
                // sheet, and two of those rows are taken by headers.
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("查询结果");

                // Merges row 0, columns 0–1 (A1:B1), so the title set below spans both columns,
                // and the style centres it.
                CellRangeAddress range = new CellRangeAddress(0, 0, 0, 1);
                int rangeIndex = sheet.AddMergedRegion(range);

                IRow row2 = sheet.CreateRow(0);
                row2.CreateCell(0).SetCellValue("导出时间：");

                ICellStyle style = workbook.CreateCellStyle();
                style.VerticalAlignment = VerticalAlignment.Center;
                style.Alignment = HorizontalAlignment.Center;
                row2.GetCell(0).CellStyle = style;

                // The second header row labels both data columns.
                row2 = sheet.CreateRow(1);
                row2.CreateCell(0).SetCellValue("统计时间");
                row2.CreateCell(1).SetCellValue("统计时间");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Data starts below the two header rows, so table row 0 lands on sheet row 2
                    // (Excel row 3). A DBNull value in Column1 or Column2 becomes an empty string
                    // through ToString.
                    IRow row = sheet.CreateRow(i + 2);
                    row.CreateCell(0).SetCellValue(dt.Rows[i]["Column1"].ToString());
                    row.CreateCell(1).SetCellValue(dt.Rows[i]["Column2"].ToString());
                }

                MemoryStream stream = new MemoryStream();
                workbook.Write(stream);
                // The stream is rewound so the file result reads the workbook from its first byte.
                // FileStreamResult disposes the stream after sending it.
                stream.Seek(0, SeekOrigin.Begin);
                return File(stream, "application/vnd.ms-excel", "查询结果.xls");
            }
            catch (Exception)
            {
                // On any failure the exception is discarded, and the caller gets the same header
                // rows with no data instead of an error.
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("查询结果");

                CellRangeAddress range = new CellRangeAddress(0, 0, 0, 1);
                int rangeIndex = sheet.AddMergedRegion(range);

                IRow row2 = sheet.CreateRow(0);
                row2.CreateCell(0).SetCellValue("导出时间：");

                ICellStyle style = workbook.CreateCellStyle();
                style.VerticalAlignment = VerticalAlignment.Center;
                style.Alignment = HorizontalAlignment.Center;
                row2.GetCell(0).CellStyle = style;

                row2 = sheet.CreateRow(1);
                row2.CreateCell(0).SetCellValue("统计时间");
                row2.CreateCell(1).SetCellValue("统计时间");

                MemoryStream ms = new MemoryStream();
                workbook.Write(ms);
                ms.Seek(0, SeekOrigin.Begin);
                return File(ms, "application/vnd.ms-excel", "查询结果.xls");
            }
        }

        /// <summary>
        /// 获取公司出车单明细数据看板
        /// </summary>
        /// <param name="data">数据实体</param>
        /// <returns>结果</returns>
        public string GetWltDataBoardByDeliveryDetailReport(GetWltDataBoardByDeliveryReportModel data)
        {
            try
            {
                int count = 1000;
                // The detail board reads the same define name as the summary board, so one setting
                // controls both.
                string selectSql = "SELECT DefineValue FROM dbo.T_GL_Define WHERE DefineName = 'GetWltDataBoardByDeliveryReport'";
                using (DbContext response = DbHelper.CreateDbContext(ConnById.ConnStrVicdescription, ClientIP))
                {
                    count = DapperExtensions.ExecuteSingle<int>(response, 0, selectSql, null, null, null, CommandType.Text);
                    if (count > 0) data.Validate(count);
                }

                int rowCount = 1000;
                decimal totalCount = 0;

                // 获取参数
                string outputFormat = "XML";
                // Apart from this detail dataset, the steps match GetWltDataBoardByDeliveryReport.
                DataTable dt = WLTGenerateWayHelper.GenerateWayForOutbound(
                    WLTDatasetNameUtils.GetDatasetName(WLTDatasetTypeEmnu.GetWltDataBoardByOutBoundDetail),
                   data, ref rowCount, ref totalCount, ClientIP, outputFormat);

                return ResponseToJson(RetFlag.Success, rowCount, totalCount, dt);
            }
            catch (Exception ex)
            {
                return ResponseToJson(RetFlag.Error, ex.Message, "ID:1001");
            }
        }

        #endregion
    }

    #endregion
}
