/*
 * Builds a legacy binary Excel workbook from every customer record and returns it as a file
 * download. The business layer supplies the records, a helper turns them into a DataTable, and one
 * sheet is filled with a fixed header row followed by one row per table row. The finished workbook
 * is written to an in-memory stream, which is rewound before it is handed to the MVC file result.
 */
using BLL.Common;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic;
using Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region  导出关联车辆配送信息
        /// <summary>
        /// 导出关联车辆配送信息
        /// </summary>
        public FileResult GetExcelCustomerData()
        {
            // Values below are read by column name, so each of the 14 names used must exist in
            // this table or the row indexer throws.
            DataTable dt = ViewHelper.ConvertToDataTableDynamic<FW_CUSTOMER_INFO_Model>(FW_CUSTOMER_INFO_BLL.GetAllCustomerData());
            // HSSF writes the older .xls format, which caps a sheet at 65,536 rows including the
            // header.
            HSSFWorkbook hssfworkbook = new HSSFWorkbook();
            ISheet sheet = hssfworkbook.CreateSheet("OMS车辆配送明细");
            // Row 0 holds the 14 headers, so data rows start at index 1.
            IRow rowHeader = sheet.CreateRow(0);
            #region 设置列头
            
            rowHeader.CreateCell(0).SetCellValue("配送车辆ICCID");
            rowHeader.CreateCell(1).SetCellValue("中文名称");    
            rowHeader.CreateCell(2).SetCellValue("设备IMEI号");
            rowHeader.CreateCell(3).SetCellValue("车牌号");    
            rowHeader.CreateCell(4).SetCellValue("车架号");
            rowHeader.CreateCell(5).SetCellValue("客户名称");
            rowHeader.CreateCell(6).SetCellValue("客户联系人");
            rowHeader.CreateCell(7).SetCellValue("客户联系电话");
            rowHeader.CreateCell(8).SetCellValue("客户联系邮箱");
            rowHeader.CreateCell(9).SetCellValue("客户公司地址");
            rowHeader.CreateCell(10).SetCellValue("用户编码");
            rowHeader.CreateCell(11).SetCellValue("是否第三方用户");
            rowHeader.CreateCell(12).SetCellValue("客户调试地址");
            rowHeader.CreateCell(13).SetCellValue("备注");
            #endregion 

            #region 填充行
            // With an empty table the sheet holds only the header row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow tempRow = sheet.CreateRow(i + 1);
                tempRow.CreateCell(0).SetCellValue(dt.Rows[i]["VIN_ICCID"].ToString());
                tempRow.CreateCell(1).SetCellValue(dt.Rows[i]["C_CHN_NAME"].ToString());
                tempRow.CreateCell(2).SetCellValue(dt.Rows[i]["DEVICE_IMEI"].ToString());
                tempRow.CreateCell(3).SetCellValue(dt.Rows[i]["VEHICLE_LIC"].ToString());
                tempRow.CreateCell(4).SetCellValue(dt.Rows[i]["VEHICLE_VIN"].ToString());
                tempRow.CreateCell(5).SetCellValue(dt.Rows[i]["CUST_NAME"].ToString());
                tempRow.CreateCell(6).SetCellValue(dt.Rows[i]["CUST_LINKMAN"].ToString());
                tempRow.CreateCell(7).SetCellValue(dt.Rows[i]["CUST_LINKMAN_TEL"].ToString());
                tempRow.CreateCell(8).SetCellValue(dt.Rows[i]["CUST_EMAIL"].ToString());
                tempRow.CreateCell(9).SetCellValue(dt.Rows[i]["CUST_ADDRESS"].ToString());
                tempRow.CreateCell(10).SetCellValue(dt.Rows[i]["USER_CODE"].ToString());
                // A boolean true converts to the text "True" here, while false or DBNull converts
                // to another string, so either of those shows as "否".
                tempRow.CreateCell(11).SetCellValue(dt.Rows[i]["THIRD_USER"].ToString() == "True" ? "是" : "否");
                tempRow.CreateCell(12).SetCellValue(string.IsNullOrEmpty(dt.Rows[i]["DEBUG_IP"].ToString()) || string.IsNullOrEmpty(dt.Rows[i]["DEBUG_PORT"].ToString()) ? "" : "http://" + dt.Rows[i]["DEBUG_IP"].ToString() + ":" + dt.Rows[i]["DEBUG_PORT"].ToString());
                tempRow.CreateCell(13).SetCellValue(dt.Rows[i]["CUST_BAK"].ToString());
            }
            #endregion

            MemoryStream ms = new MemoryStream();
            hssfworkbook.Write(ms);
            // Writing leaves the position at the end; without rewinding, the response would read
            // nothing and the download would be empty.
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/octet-stream", "OMSCARDATA.xls");
        }
        #endregion
    }

}
