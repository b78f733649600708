/*
 * Exports share-performance figures as an .xls download, and returns a page of platform menu
 * rights as JSON. ExportShareAccuntData builds the workbook with NPOI in three parts: filter
 * summary rows, a header row, then one row per record returned by ShareAccountBLL. It writes the
 * workbook into a memory stream that the File result sends. GetBelratorUserRightPath runs stored
 * SQL text against the RALMEVELOnLine database with paging parameters. It returns a serialized
 * WebResResult holding the rows and total, or Fail with "106".
 */
using System;
using System.Linq;
using System.Web.Mvc;
using static Model.Web_Query;
using BLL;
using System.Text;
using System.Data;
using System.Transactions;
using System.Data.SqlClient;
using DBUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Model;
using System.Net.Http;
using System.Web;
using System.Net.Http.Headers;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        /// <summary>
        ///  财务管理-分享业绩报表导出
        /// </summary>
        public FileResult ExportShareAccuntData(string Business_ID, string BeginDate, string EndDate, 
            string ShareUser, string BtypeID, string PayStatus, 
            string StatusName, string UserName, string BtypeName, string BusinessName)
        {
            #region Excel表头
            var workBook = new HSSFWorkbook();
            var sheet = workBook.CreateSheet("分享业绩报表");
            // rowIndex rises before each CreateRow, so the filter rows fill rows 1–4 and row 0
            // stays empty; the else branch takes both i=2 and i=3.
            var rowIndex = 0;
            for (int i = 0; i < 4; i++)
            {
                rowIndex++;
                var row = sheet.CreateRow(rowIndex);
                // Columns 0–1 and 2–3 of each filter row are merged so each label and value text
                // spans two cells.
                var address = new CellRangeAddress(rowIndex, rowIndex, 0, 1);
                sheet.AddMergedRegion(address);
                address = new CellRangeAddress(rowIndex, rowIndex, 2, 3);
                sheet.AddMergedRegion(address);
                if (i == 0)
                {
                    row.CreateCell(0).SetCellValue("下单日期：" + BeginDate + "-" + EndDate);
                    row.CreateCell(2).SetCellValue("项目名：" + BusinessName);
                }
                else if (i == 1)
                {
                    row.CreateCell(0).SetCellValue("登录用户：" + UserName);
                    row.CreateCell(2).SetCellValue("物流类型：" + BtypeName);
                }
                else
                {
                    row.CreateCell(0).SetCellValue("付款状态：" + StatusName);
                }
            }
            // After the loop rowIndex is 4, so the header row goes on row 5.
            rowIndex = rowIndex + 1;
            var titrow = sheet.CreateRow(rowIndex);
            titrow.CreateCell(0).SetCellValue("分享人");
            titrow.CreateCell(1).SetCellValue("身份证号");
            titrow.CreateCell(2).SetCellValue("已分享单量");
            titrow.CreateCell(3).SetCellValue("已分享金额（元）");
            titrow.CreateCell(4).SetCellValue("待分享金额（元）");
            titrow.CreateCell(5).SetCellValue("已承运单量");
            titrow.CreateCell(6).SetCellValue("已承运金额（元）");
            titrow.CreateCell(7).SetCellValue("未承运金额（元）");
            titrow.CreateCell(8).SetCellValue("已完成单量");
            titrow.CreateCell(9).SetCellValue("已完成金额（元）");
            titrow.CreateCell(10).SetCellValue("未完成金额（元）");
            #endregion
            #region 数据表格
            // Data starts at row 15 (5 + 10), which leaves rows 6–14 blank.
            rowIndex = rowIndex + 10;
            //数据集
            var total = 0;
            DataTable dtTotal = new DataTable();
            // Page 1 with a page size of 99999999 asks the BLL for every matching record in one
            // call.
            DataTable dt = new ShareAccountBLL(SessionHelper.GetSystemName(this)).GetDataSet(Business_ID, BeginDate, EndDate, ShareUser, BtypeID, PayStatus, ref total, ref dtTotal, 1, 99999999, SessionHelper.GetSession(this));
            foreach (DataRow row in dt.Rows)
            {
                var irow = sheet.CreateRow(rowIndex);
                // Cells are copied by column position as strings, so the DataTable's first 11
                // columns must follow the header order; a table with fewer than 11 columns throws
                // here.
                irow.CreateCell(0).SetCellValue(row[0].ToString());
                irow.CreateCell(1).SetCellValue(row[1].ToString());
                irow.CreateCell(2).SetCellValue(row[2].ToString());
                irow.CreateCell(3).SetCellValue(row[3].ToString());
                irow.CreateCell(4).SetCellValue(row[4].ToString());
                irow.CreateCell(5).SetCellValue(row[5].ToString());
                irow.CreateCell(6).SetCellValue(row[6].ToString());
                irow.CreateCell(7).SetCellValue(row[7].ToString());
                irow.CreateCell(8).SetCellValue(row[8].ToString());
                irow.CreateCell(9).SetCellValue(row[9].ToString());
                irow.CreateCell(10).SetCellValue(row[10].ToString());
                rowIndex = rowIndex + 1;
            }
            #endregion
            //加载Excel
            MemoryStream ms = new MemoryStream();
            workBook.Write(ms);
            // The stream is rewound after writing so the File result reads the workbook from its
            // start instead of from the end.
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/ms-excel", "分享业绩报表.xls");
        }

        /// <summary>
        /// 平台-基础管理:平台菜单
        /// </summary>
        /// <returns></returns>
        public string GetBelratorUserRightPath(GetBelratorUserRightPathModel data)
        {

            WebResResult result = new WebResResult();

            // Status starts as Fail and becomes Success only when a result table comes back.
            result.ReturnStatus = ReturnStatuses.Fail;

            #region 功能代码

            try
            {
                using (var db = new DbContext(DBOpenType.RALMEVELOnLine, SessionHelper.GetSession(this)))
                {
                    // Start is a zero-based row offset, for example pageIndex 3 with pageCount 20
                    // gives Start 40; pageIndex 1 gives 0.
                    object param = new
                    {
                        data.sign,
                        data.User_ID,
                        SystemName = SessionHelper.GetSystemName(this),
                        Start = (data.pageIndex-1)*data.pageCount,
                        data.pageCount,
                    };

                    // The SQL text is read through DataReader from the entry named by SqlAnalysis,
                    // not written inline.
                    string cmdText = DataReader.GetString(SqlAnalysis.GET_EVTAVIA_SYSTEM_USER_RIGHT_PATH.cmdText);

                    DataTable[] ds = DbAccess.ExecuteDataTableFuns(db, cmdText, param);

                    // Only the count of tables is checked; if the first table has no rows, Rows[0]
                    // throws and the catch below returns "106". The Total column must hold an int
                    // for the cast to succeed.
                    if (ds.Count() > 0)
                    {
                        result.Total = (int)ds[0].Rows[0]["Total"];
                        result.Data = ds[0];
                        result.ReturnStatus = ReturnStatuses.Success;
                    }
                    else //没有查询到数据
                    {
                        // "106" is the Data code for no result; the catch block sends the same
                        // code.
                        result.Data = "106";
                    }
                }
                return result.SerializerJson();
            }
            catch (Exception e)
            {
                // The exception text goes back to the caller in ErrorMessage, together with Fail
                // status.
                result.ErrorMessage = e.Message;
                result.Data = "106";

                return result.SerializerJson();
            }
            #endregion

        }
    }
}
