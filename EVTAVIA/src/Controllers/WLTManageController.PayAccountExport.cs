/*
 * Exports wallet recharge statement records as an Excel 97-2003 workbook for download. The action
 * passes the request's filters to the payment service and deserializes the JSON it returns into
 * record objects. It then writes one sheet with a three-row summary of the filters, a header row
 * and one row per record. A non-zero error code or a null payload leaves the record list empty, so
 * the file still holds the summary and the header.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using WLT_PAY;
using WLT_PAY.Model;
using System.Web;
using System.Web.UI;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 交易管理
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 导出钱包充值对账单
        /// </summary>
        /// <returns></returns>
        public FileResult ExportPayAccountData(string Business_ID ,string Date ,string TradeBillID ,string Pay_Type ,string Status ,string BusinessName,string TypeName,string StatusName)
        {
         
            GraspPayData graspPayData = new GraspPayData();
            graspPayData.AddParameter("Business_ID", Business_ID);

            // The date is reformatted to yyyy-MM-dd for the service; if Convert.ToDateTime cannot
            // parse the string, it throws here before any query is sent.
            graspPayData.AddParameter("SrcBizDateTime", Convert.ToDateTime(Date).ToString("yyyy-MM-dd"));
            graspPayData.AddParameter("TradeBillID", TradeBillID);//交易订单号

            // 银行卡类别
            graspPayData.AddParameter("Pay_Type", Pay_Type == "全部" ? "" : Pay_Type);

            //交易状态
            graspPayData.AddParameter("Status", Status == "全部" ? "" : Status);
            // A filter value of "全部" (all) is sent as an empty string, which is how "no filter" is
            // passed; the query runs against the bank_wlt pay type.
            ResultMsg result = GraspPayAction.PayAccount(graspPayData, WLT_PAY.GraspPayAction.PayTypeEnum.bank_wlt);

            List<ResultPayGetAccountData> list = new List<ResultPayGetAccountData>();

            // Only error code "0" together with a non-null payload fills the list; any other
            // outcome exports no data rows and raises no error.
            if (result.ErrorCode == "0")
            {
                if (result.dynamicObj != null)
                {
                    // The payload is converted to a string, trimmed and parsed as a JSON array of
                    // records.
                    list = JsonConvert.DeserializeObject<List<ResultPayGetAccountData>>(result.dynamicObj.ToString().Trim());
                }
            }


            //创建Excel文件的对象
            HSSFWorkbook book = new HSSFWorkbook();
            //添加一个sheet
            ISheet sheet = book.CreateSheet("Sheet1");

            // startRow is incremented before each CreateRow, so row 0 stays blank and the filter
            // rows land at rows 1 to 3.
            int startRow = 0;

            #region 查询条件

            for (int line = 0; line < 3; line++)
            {
                startRow += 1;
                IRow row = sheet.CreateRow(startRow);

                CellRangeAddress range = new CellRangeAddress(startRow, startRow, 0, 1);
                sheet.AddMergedRegion(range);
                range = new CellRangeAddress(startRow, startRow, 2, 3);
                sheet.AddMergedRegion(range);

                if (line == 0)
                {
                    row.CreateCell(0).SetCellValue("日期" + Date);
                    row.CreateCell(2).SetCellValue("商户名称" + BusinessName);
                }
                else if (line == 1)
                {
                    row.CreateCell(0).SetCellValue("订单类型" + TypeName);
                    row.CreateCell(2).SetCellValue("订单状态" + StatusName);
                }
                else
                {
                    // The third summary row fills only the left merged region, so the merged
                    // region on the right stays empty.
                    row.CreateCell(0).SetCellValue("订单号" + TradeBillID);
                }
            }

            #endregion

            #region 表格头部
            // The header goes in row 4, and its eleven column indexes match the cells written for
            // each record below.
            startRow += 1;

            IRow rowx = sheet.CreateRow(startRow);

            rowx.CreateCell(0).SetCellValue("序号");

            rowx.CreateCell(1).SetCellValue("用户类型");

            rowx.CreateCell(2).SetCellValue("登录名");

            rowx.CreateCell(3).SetCellValue("订单号");

            rowx.CreateCell(4).SetCellValue("第三方流水单号");

            rowx.CreateCell(5).SetCellValue("充值金额");

            rowx.CreateCell(6).SetCellValue("订单状态");

            rowx.CreateCell(7).SetCellValue("支付方式");

            rowx.CreateCell(8).SetCellValue("充值银行");

            rowx.CreateCell(9).SetCellValue("充值手机号");

            rowx.CreateCell(10).SetCellValue("充值日期");

            // Data rows start at row 5, one row per record, in the order the service returned
            // them.
            startRow += 1;
            #endregion

            foreach (ResultPayGetAccountData item in list)
            {
                IRow row5 = sheet.CreateRow(startRow);

                // ResultNumber fills the sequence column as received; no row number is computed
                // here.
                row5.CreateCell(0).SetCellValue(item.ResultNumber);

                row5.CreateCell(1).SetCellValue(item.UserType);

                row5.CreateCell(2).SetCellValue(item.LoginName);

                row5.CreateCell(3).SetCellValue(item.TradeBillID);

                row5.CreateCell(4).SetCellValue(item.ThirdSerialBillID);

                row5.CreateCell(5).SetCellValue(item.Amount);

                row5.CreateCell(6).SetCellValue(item.Status);

                row5.CreateCell(7).SetCellValue(item.PayType);

                row5.CreateCell(8).SetCellValue(item.BankName);

                row5.CreateCell(9).SetCellValue(item.UsePhone);

                row5.CreateCell(10).SetCellValue(item.CreateDate);

                startRow += 1;
            }


            // The workbook is written to memory, then the stream is rewound to position 0 so the
            // file result reads it from the start.
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel.sheet.binary.macroEnabled.12", "充值查询记录.xls");
        }
    }
}
