/*
 * Builds and serves an Excel (.xls) car-load source analysis report with NPOI, and returns the
 * same source-bill body rows as JSON. Both data paths call the BLL with the bill id and the
 * current user id. The export writes a title row, then six values taken from the first row of a
 * report-info table, then a header and one row per body record. It streams the workbook from
 * memory. A separate method resolves a company code from the current user's account rows.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Mvc;
using BLL;
using DBUtility;
using Model;
using System.Net.Http;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;

namespace EVTAVIA.Controllers
{
    //装车计划
    public partial class WltDispatchController : BaseController
    {
        #region 快运调度安排页面调用的方法 为货源打配载号时添加

        /// <summary>
        /// 导出装车计划货源分析表
        /// </summary>
        /// <param name="carloadbillid"></param>
        /// <returns></returns>
        public FileResult ExportBelratorCarLoadSourceBillBodyReport(string carloadbillid, string billcode)
        {
            // Row 0 is left empty. The title goes in row 1 and is merged across columns 0 to 12.
            int startRow = 1;
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet("sheet1");

            //合并单元格和设置样式
            CellRangeAddress region = new CellRangeAddress(startRow, startRow, 0, 12);

            sheet.AddMergedRegion(region);
            IRow headerRow = sheet.CreateRow(startRow);
            headerRow.CreateCell(0).SetCellValue("装车计划货源分析表");
            ICellStyle cellStyle = workbook.CreateCellStyle();
            cellStyle.VerticalAlignment = VerticalAlignment.Center;
            cellStyle.Alignment = HorizontalAlignment.Left;
            headerRow.GetCell(0).CellStyle = cellStyle;
            // Moving to row 3 leaves row 2 blank between the title and the info block.
            startRow = startRow + 2;

            //获取快运消化区域
            DataTable toBeEatenSourceOperDt;

            toBeEatenSourceOperDt = BelratorCarLoadNoBll.GetBelratorCarloadReportNoInfo(carloadbillid, GetUserId());

            // With no info rows this block is skipped and startRow stays at 3.
            if (toBeEatenSourceOperDt.Rows.Count > 0)
            {
                // j takes the values 0, 4, 8, 12, 16 and 20. That reads six columns of the first
                // row, so the table needs at least 21 columns or the indexer throws. Each value
                // gets its own row in column 0, and columns 2 and 3 of that row are merged.
                for (int j = 0; j < 24; j += 4)
                {
                    region = new CellRangeAddress(startRow, startRow, 2, 3);
                    sheet.AddMergedRegion(region);
                    IRow numberRow = sheet.CreateRow(startRow);

                    numberRow.CreateCell(0).SetCellValue(Convert.ToString(toBeEatenSourceOperDt.Rows[0][j]));
                    startRow += 1;
                }
            }


            // Worked example: with info rows present, startRow is 3 + 6 = 9, then 11, so the
            // header lands on row 11. Without info rows the header lands on row 5.
            startRow += 2;

            DataTable SourceBillBodyTable = BelratorCarLoadNoBll.GetBelratorCarloadSourceBillBodyInfo(carloadbillid, GetUserId());

            IRow valueRow = sheet.CreateRow(startRow);
            valueRow.CreateCell(0).SetCellValue("序号");
            valueRow.CreateCell(1).SetCellValue("货主名称");
            valueRow.CreateCell(2).SetCellValue("公司");
            valueRow.CreateCell(3).SetCellValue("客户联系人");
            valueRow.CreateCell(4).SetCellValue("客户联系电话");
            valueRow.CreateCell(5).SetCellValue("出发地");
            valueRow.CreateCell(6).SetCellValue("目的地");
            valueRow.CreateCell(7).SetCellValue("件数");
            valueRow.CreateCell(8).SetCellValue("重量");
            valueRow.CreateCell(9).SetCellValue("体积");
            valueRow.CreateCell(10).SetCellValue("车次");

            startRow += 1;

            // Data rows follow the header directly. Column 0 holds a 1-based sequence number.
            // Convert.ToString turns DBNull into an empty string, and numeric fields are written
            // as text.
            for (int i = 0; i < SourceBillBodyTable.Rows.Count; i++)
            {
                IRow row = sheet.CreateRow(startRow);
                row.CreateCell(0).SetCellValue(i + 1);
                row.CreateCell(1).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["KHHM"]));
                row.CreateCell(2).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["FBGSJC"]));
                row.CreateCell(3).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["KHLXRXM"]));
                row.CreateCell(4).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["KHLXRSJHM"]));
                row.CreateCell(5).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["SHDWCJMD"]));
                row.CreateCell(6).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["SHDWCMDD"]));
                row.CreateCell(7).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["JS"]));
                row.CreateCell(8).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["ZL"]));
                row.CreateCell(9).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["TJ"]));
                row.CreateCell(10).SetCellValue(Convert.ToString(SourceBillBodyTable.Rows[i]["CC"]));

                startRow++;
            }

            MemoryStream ms = new MemoryStream();

            workbook.Write(ms);
            // The stream must be rewound after Write, otherwise the file result would start
            // reading at the end and send no bytes.
            ms.Seek(0, System.IO.SeekOrigin.Begin);

            // The download name appends billcode to the report title.
            return File(ms, "application/ms-excel", "装车计划货源分析表" + billcode + ".xls");
        }

        /// <summary>
        /// 获取装车计划单的详细信息
        /// </summary>
        /// <param name="carloadbillid"></param>
        /// <returns></returns>
        public string GetBelratorCarLoadSourceBillBody(string carloadbillid)
        {
            ResponseData responseData = new ResponseData();

            // A missing login returns code 1 with no data, so callers can tell it apart from an
            // error, which also carries the exception text.
            if (string.IsNullOrEmpty(GetUser()))//这里只需要判断登录，获取登录人时候无参数，确保通过配载单号查询时候没有任何问题
            {
                responseData.code = 1;
                return JsonHelper.ToJson(responseData);
            }
            try
            {
                DataTable dt = BelratorCarLoadNoBll.GetBelratorCarloadSourceBillBodyInfo(carloadbillid, GetUserId());

                responseData.data = dt;
                responseData.code = 0;
                return JsonHelper.ToJson(responseData);
            }
            catch (Exception ex)
            {
                // On failure the full exception text is returned in data alongside code 1.
                responseData.code = 1;
                responseData.data = ex.ToString();
                return JsonHelper.ToJson(responseData);
            }
        }
        #endregion

        #region 运单类型判断

        public string GetDispatchBillType()
        {
            string ret = "";
            string userid = GetUserId().ToString();
            DataTable dt = IsCountBook.rzbmyhqx(userid);
            if (dt.Rows.Count > 0)
            {
                // Only the last row's ZHID survives the loop. With no rows, ret stays an empty
                // string and is still passed to GetCompanyCode.
                foreach (DataRow row in dt.Rows)
                {
                    ret = row["ZHID"].ToString();
                }
            }
            //调用公共方法将用户id替换为公司代码
            ret = Common.GetCompanyCode(ret);
            return ret;
        }

        #endregion 运单类型判断
    }

}
