/*
 * Builds an Excel 97-2003 (.xls) workbook with NPOI for one bill and returns it as a file
 * download. The method writes a centred title row and a seal row taken from the first record of
 * the V3 load-bill query, then picks a layout from line. "车配" lists the CP query's records as one
 * numbered table; any other value splits the V3 records into blocks headed by plate number and
 * driver phone. A single counter, lines, holds the next free sheet row through every section, so
 * each part lands below the previous one. The finished workbook is written to a memory stream,
 * which is rewound before it is returned.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using BLL;
using Model;
using System.Data.OleDb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Transactions;
using Microsoft.CSharp.RuntimeBinder;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Net.NetworkInformation;
using System.Timers;
using System.Net.Sockets;
using BaseHash;
using System.Linq.Expressions;


namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {

        /// <summary>
        /// billid is passed unchanged to every BLL query, while line chooses both the title text
        /// and which of the two table layouts follows.
        /// </summary>
        public FileResult ExportBelratorCarLoadBillBody(string billid,string line)
        {
            string sealno="";
            // With line equal to "车配" the title stays "毛绒车配"; any other value, including null,
            // switches it to "车配".
            string title = "毛绒车配";
             if (line != "车配")
             {
                 title = "车配";
             }

             // Rows are zero-based, so the title goes to the third sheet row and later sections
             // count upward from here.
             int lines = 2;
             HSSFWorkbook workbook;
             ISheet sheet;
             CellRangeAddress region;
             //生成工作本对象

             workbook = new HSSFWorkbook();
             sheet = workbook.CreateSheet("默认sheet名称");
             //以下为单列合并第一个参数：起始行。 
             //第二个参数：终止行 
             //第三个参数：起始列 
             //第四个参数：终止列 
             region = new CellRangeAddress(1, 1, 0, 10);
             // Row 1, columns 0 to 10, is merged, while the title cell itself is written to row 2
             // (lines).
             int t = sheet.AddMergedRegion(region);
             IRow ss = sheet.CreateRow(lines);
             ss.CreateCell(0).SetCellValue(title);
             ICellStyle style = workbook.CreateCellStyle();
             style.VerticalAlignment = VerticalAlignment.Center;
             style.Alignment = HorizontalAlignment.Center;
             ss.GetCell(0).CellStyle = style;

             lines += 1;
             // Only the first row of this result is read here, to fill the seal line and sealno.
             DataTable dtarr = BLL.RalmevelManifest.GetLoadBillBodyBill_FindByIDV3(this.LoggedUser.UserID, billid, this.ControllerContext);
             if (dtarr.Rows.Count > 0)
             {
                 // The body runs exactly once: i starts at 1, the step makes it 10, and 10 < 10
                 // fails.
                 for (int i = 1; i < 10; i += 9)
                 {
                     // With i = 1 this merges row 3, columns 1 to 3, which is the row that lines
                     // points to at this moment.
                     region = new CellRangeAddress(i + 2, i + 2, 1, 3);
                     t = sheet.AddMergedRegion(region);

                     IRow row = sheet.CreateRow(lines);
                     row.CreateCell(1).SetCellValue(dtarr.Rows[0][i].ToString());
                     lines += 1;
                     // sealno is column 1 with spaces removed and becomes part of the file name;
                     // with an empty result it stays "", giving for example "车配清单.xls".
                     if (i == 1) { sealno = dtarr.Rows[0][i].ToString().Replace(" ", ""); }

                 }
             }

             // Leaves two empty rows, so the tables start at row 6 after a seal row, or at row 5
             // when the query returned no rows.
             lines += 2;
             if (line == "车配")
             {
                 // The "车配" layout uses a separate CP query, and its columns are read by name in
                 // the loop below.
                 DataTable dtToExportorder = BLL.RalmevelManifest.GetLoadBillBodyBill_FindByIDCP(this.LoggedUser.UserID, billid, this.ControllerContext);
                 IRow header = sheet.CreateRow(lines);
                 header.CreateCell(0).SetCellValue("序号");
                 header.CreateCell(1).SetCellValue("运单号");
                 header.CreateCell(2).SetCellValue("客户名称");
                 header.CreateCell(3).SetCellValue("目的地");
                 header.CreateCell(4).SetCellValue("提货地");
                 header.CreateCell(5).SetCellValue("门点");
                 header.CreateCell(6).SetCellValue("台数");
                 header.CreateCell(7).SetCellValue("车型");
                 header.CreateCell(8).SetCellValue("备注");

                 lines += 1;
                 MemoryStream ms;
                 for (int i = 0; i < dtToExportorder.Rows.Count; i++)
                 {
                     IRow row = sheet.CreateRow(lines);
                     // The sequence number runs 1, 2, 3… across the whole list, because this
                     // layout has no grouping.
                     row.CreateCell(0).SetCellValue(i + 1);
                     row.CreateCell(1).SetCellValue(dtToExportorder.Rows[i]["RelatedBillCode"].ToString());
                     row.CreateCell(2).SetCellValue(dtToExportorder.Rows[i]["BillingUnit"].ToString());
                     row.CreateCell(3).SetCellValue(dtToExportorder.Rows[i]["Forwarding"].ToString());
                     row.CreateCell(4).SetCellValue(dtToExportorder.Rows[i]["FltNo"].ToString());
                     row.CreateCell(5).SetCellValue(dtToExportorder.Rows[i]["FltCode"].ToString());
                     row.CreateCell(6).SetCellValue(dtToExportorder.Rows[i]["FltNumber"].ToString());
                     row.CreateCell(7).SetCellValue(dtToExportorder.Rows[i]["ModelRequest"].ToString());
                     row.CreateCell(8).SetCellValue(dtToExportorder.Rows[i]["ShippingNote"].ToString());
                     lines += 1;
                 }

                 ms = new MemoryStream();
                 workbook.Write(ms);
                 // The stream has to be rewound after Write, or the FileResult would start reading
                 // at the end and send nothing.
                 long loacl = ms.Seek(0, SeekOrigin.Begin);
                 return File(ms, ConstUtil.CONTENTTYPE, "毛绒车配" + sealno + ".xls");
             }
             else
             {
                 // This is the same query and arguments as dtarr, so its first row also supplied
                 // sealno.
                 DataTable dtToExportorder = BLL.RalmevelManifest.GetLoadBillBodyBill_FindByIDV3(this.LoggedUser.UserID, billid, this.ControllerContext);

                 // groupNo numbers the blocks over the whole sheet, while rowNo restarts at 1
                 // inside each block.
                 int groupNo = 1;
                 int rowNo = 1;
                 MemoryStream ms;
                 for (int i = 0; i < dtToExportorder.Rows.Count; i++)
                 {
                     IRow row;
                     // The first record always opens block 1, so no blank row comes before it.
                     if (i == 0)
                     {
                         IRow groupRow = sheet.CreateRow(lines);
                         // The plate text spans columns 1 to 3 and the phone text spans 5 to 8,
                         // taken from positional columns 6 and 7 of the current record.
                         region = new CellRangeAddress(lines, lines, 1, 3);
                         t = sheet.AddMergedRegion(region);
                         region = new CellRangeAddress(lines, lines, 5, 8);
                         t = sheet.AddMergedRegion(region);
                         groupRow.CreateCell(0).SetCellValue(groupNo);
                         groupRow.CreateCell(1).SetCellValue("车牌号：" + dtToExportorder.Rows[i][6].ToString());
                         groupRow.CreateCell(5).SetCellValue("司机电话：" + dtToExportorder.Rows[i][7].ToString());
                         lines += 1;

                         groupRow = sheet.CreateRow(lines);
                         groupRow.CreateCell(0).SetCellValue("序号");
                         groupRow.CreateCell(1).SetCellValue("运单号");
                         groupRow.CreateCell(2).SetCellValue("客户名称");
                         groupRow.CreateCell(3).SetCellValue("目的地");
                         groupRow.CreateCell(4).SetCellValue("提货地");
                         groupRow.CreateCell(5).SetCellValue("门点");
                         groupRow.CreateCell(6).SetCellValue("台数");
                         groupRow.CreateCell(7).SetCellValue("车型");
                         groupRow.CreateCell(8).SetCellValue("备注");
                         lines += 1;
                         rowNo = 1;
                     }
                     else if (dtToExportorder.Rows[i][8].ToString() != dtToExportorder.Rows[i - 1][8].ToString())
                     {
                         // This increment leaves one blank spacer row before every block after the
                         // first.
                         lines += 1;
                         groupNo += 1;
                         IRow groupRow = sheet.CreateRow(lines);
                         region = new CellRangeAddress(lines, lines, 1, 3);
                         t = sheet.AddMergedRegion(region);
                         region = new CellRangeAddress(lines, lines, 5, 8);
                         t = sheet.AddMergedRegion(region);
                         groupRow.CreateCell(0).SetCellValue(groupNo);
                         groupRow.CreateCell(1).SetCellValue("车牌号：" + dtToExportorder.Rows[i][6].ToString());
                         groupRow.CreateCell(5).SetCellValue("司机电话：" + dtToExportorder.Rows[i][7].ToString());
                         lines += 1;

                         groupRow = sheet.CreateRow(lines);
                         groupRow.CreateCell(0).SetCellValue("序号");
                         groupRow.CreateCell(1).SetCellValue("运单号");
                         groupRow.CreateCell(2).SetCellValue("客户名称");
                         groupRow.CreateCell(3).SetCellValue("目的地");
                         groupRow.CreateCell(4).SetCellValue("提货地");
                         groupRow.CreateCell(5).SetCellValue("门点");
                         groupRow.CreateCell(6).SetCellValue("台数");
                         groupRow.CreateCell(7).SetCellValue("车型");
                         groupRow.CreateCell(8).SetCellValue("备注");
                         lines += 1;
                         // Block row, header row, then data rows: starting at row 6, block 1 takes
                         // 6 and 7 and its two records take 8 and 9; block 2 then begins at 11.
                         rowNo = 1;
                     }

                     // Each record's data row is written after any block and header rows, using
                     // the same named columns as the "车配" layout.
                     row = sheet.CreateRow(lines);
                     row.CreateCell(0).SetCellValue(rowNo);
                     row.CreateCell(1).SetCellValue(dtToExportorder.Rows[i]["RelatedBillCode"].ToString());
                     row.CreateCell(2).SetCellValue(dtToExportorder.Rows[i]["BillingUnit"].ToString());
                     row.CreateCell(3).SetCellValue(dtToExportorder.Rows[i]["Forwarding"].ToString());
                     row.CreateCell(4).SetCellValue(dtToExportorder.Rows[i]["FltNo"].ToString());
                     row.CreateCell(5).SetCellValue(dtToExportorder.Rows[i]["FltCode"].ToString());
                     row.CreateCell(6).SetCellValue(dtToExportorder.Rows[i]["FltNumber"].ToString());
                     row.CreateCell(7).SetCellValue(dtToExportorder.Rows[i]["ModelRequest"].ToString());
                     row.CreateCell(8).SetCellValue(dtToExportorder.Rows[i]["ShippingNote"].ToString());
                     lines += 1;
                     rowNo += 1;
                 }

                 ms = new MemoryStream();
                 workbook.Write(ms);
                 // Rewound for the same reason as in the other branch; with no records the file
                 // holds only the title and seal rows.
                 long loacl = ms.Seek(0, SeekOrigin.Begin);
                 return File(ms, ConstUtil.CONTENTTYPE, "车配清单" + sealno + ".xls");
             }
        }

    }


}
