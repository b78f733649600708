/*
 * Backs the dispatch-bill type and global configuration screens. It reads dispatch type, sort and
 * report settings, image settings and workflow status columns; it also reads and saves alert-user
 * settings, restores defaults, and returns default price formula IDs and a print setting. Some
 * actions answer with a hand-serialized WebResResult whose ResultCode starts at 0 and becomes 200
 * only after the query succeeds. Others go through WLTGJsonResult. Queries use either the default
 * connection or one opened from the SEID header, and several steps read the EID and SID cookies.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;

using Model;
using BLL;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using NPOI.HSSF.Model;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.Util;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        /// <summary>
        /// 配送单类型配置弹窗
        /// </summary>
        /// <returns></returns>
        public ActionResult DispatchBillTypeConfiguration2()
        {
            return View();
        }
        /// <summary>
        /// 初始化配送单数据
        /// </summary>
        /// <returns></returns>
        public string InitDispatchBillTypeConfiguration()
        {
            string strSQL = "";
            strSQL = string.Format(" select * from belrator_dispatch_type ");
            // Each query opens its own connection through DataBase.GetConn().
            DataTable DTData = DataBase.GetDataTable(strSQL, DataBase.GetConn());
            strSQL = " select top 1 * from belrator_dispatch_table order by iid asc ";
            DataTable DTMain = DataBase.GetDataTable(strSQL, DataBase.GetConn());
            strSQL = " select * from belrator_dispatch_type_reportorderby where jb = 1 order by iid asc ";
            DataTable DTByOne_Count = DataBase.GetDataTable(strSQL, DataBase.GetConn());
            string DTByOne_Value = "";
            // Only the first row by iid is used here, and likewise below for jb = 0 and for the
            // report setting; an empty table leaves the value as an empty string.
            if (DTByOne_Count.Rows.Count > 0)
            {
                DTByOne_Value = DTByOne_Count.Rows[0]["ORDERBY"].ToString();
            }
            strSQL = " select * from belrator_dispatch_type_reportorderby where jb = 0 order by iid asc ";
            DataTable DTByTwo_Count = DataBase.GetDataTable(strSQL, DataBase.GetConn());
            string DTByTwo_Value = "";
            if (DTByTwo_Count.Rows.Count > 0)
            {
                DTByTwo_Value = DTByTwo_Count.Rows[0]["ORDERBY"].ToString();
            }
            strSQL = " select * from belrator_dispatch_type_reportset order by iid asc ";
            DataTable DTSetting = DataBase.GetDataTable(strSQL, DataBase.GetConn());
            string DTSetting_Value = "";
            if (DTSetting.Rows.Count > 0)
            {
                DTSetting_Value = DTSetting.Rows[0]["REPORT_SETTING"].ToString();
            }

            // DTData and DTMain go out as whole tables, while the two sort values and the report
            // setting are single strings; the SID cookie value and the server clock are added
            // alongside them.
            return JsonConvert.SerializeObject(new
            {
                DTData = DTData,
                DTByOne = DTByOne_Value,
                DTByTwo = DTByTwo_Value,
                ImageSetting = DTMain,
                SID = Request.Cookies.Get("SID").Value,
                ServerTime = DateTime.Now,
                DTSetting = DTSetting_Value
            });
        }
        /// <summary>
        /// 获取配送单图片设定
        /// </summary>
        /// <returns></returns>
        public string GetDispatchImageSetting()
        {
            WebResResult WRData = PubHelper.InitRuquest();
            WRData.ResultCode = 0;
            try
            {
                // The using block disposes the SEID connection on success and also when the query
                // throws.
                using (global::DBUtility.DbContext DataBaseLocal = DataBase.GetConn(GetHttpHeaderSEID()))
                {
                    string TEMPSQLCMD = string.Format("SELECT TOP 1 * FROM Belrator_Dispatch_Table ORDER BY IID ASC");
                    DataPackage.InsertTableToWebResResult(WRData, DbAccess.GetDataTable(DataBaseLocal, TEMPSQLCMD, null, null, null, CommandType.Text));

                    WRData.ResultCode = 200;
                    return JsonConvert.SerializeObject(WRData);
                }
            }
            catch (Exception ex)
            {
                // On failure ResultCode stays 0, and an empty table is attached so the payload
                // keeps the same shape as on success.
                WRData.ErrorMsg = PubHelper.GetExceptionMessage(ex);
                DataPackage.InsertTableToWebResResult(WRData, new DataTable());
                return JsonConvert.SerializeObject(WRData);
            }
        }

        public ActionResult FZGlobalConfiguration()
        {
            return View();
        }

        [HttpPost]
        /// <summary>
        /// 获取特殊模块产品的默认价格公式ID
        /// </summary>
        /// <returns></returns>
        public ActionResult GetDefPriceID()
        {
            DataTable DT = Editions.Web().GetDefPriceID(DbName);
            StringBuilder strjson = new StringBuilder();
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Each row becomes one object followed by a comma, so two rows give {...},{...},
                // with a trailing comma and no brackets; no rows give an empty string.
                strjson.Append("{\"PRODUCT_ID\":\"" + DT.Rows[i]["PRODUCT_ID"] + "\", \"PRICE_CORE_ID\":\"" + DT.Rows[i]["PRICE_CORE_ID"] + "\"},");
            }
            return WLTGJsonResult(this, strjson.ToString());
        }

        [HttpPost]
        public ActionResult GetAlertUserConfiguration()
        {
            DataTable DTDefPriceID = Editions.Web().GetAlertUserConfiguration(DbName);
            string strjson = DataToJson.DataToJSON(DTDefPriceID, DTDefPriceID.Rows.Count);
            // The table is also put in ViewBag, while the response itself is the JSON string.
            ViewBag.AlertUserConfiguration = DTDefPriceID;
            return WLTGJsonResult(this, strjson);
        }

        [HttpPost]
        public ActionResult SaveAlertUserConfiguration()
        {
            StreamReader Reader = new StreamReader(Request.InputStream);
            // The raw body has [" and "] and every backslash removed, then is split on &, so
            // ["a=1&b=2"] becomes the two entries a=1 and b=2.
            string Paramas = Reader.ReadToEnd().Replace("[\"", "").Replace("\\", "").Replace("\"]", "");
            string[] ParamasSplit = Paramas.Split('&');

            // The statement comes from Base_Function for the EID cookie, and the SID cookie goes
            // with the pairs to InsertData; its boolean picks the message.
            if (DataBase.InsertData(Base_Function.GetAlertUserConfiguration(Request.Cookies.Get("EID").Value), Request.Cookies.Get("SID").Value, ParamasSplit))
            {
                return WLTGJsonResult(this, "保存成功");
            }
            else
            {
                return WLTGJsonResult(this, "保存失败");
            }
        }
        /// <summary>
        /// 还原默认设置
        /// </summary>
        /// <returns></returns>
        public ActionResult Belrator_Restore()
        {
            // The restore statement takes no parameters, so an empty array is passed.
            IDataParameter[] parameters = {};
            bool Result = DataBase.ExecuteNonQuery(DataBase.GetConn(), Base_Function.Belrator_Restore(Request.Cookies.Get("EID").Value), parameters);
            if (Result == true)
            {
                return WLTGJsonResult(this,"还原完成");
            }
            else
            {
                return WLTGJsonResult(this,"还原失败");
            }
        }


        /// <summary>
        /// 【描述】：流向方式弹窗状态
        /// 【参数】：Typevalue
        /// 0：货物去向
        /// 1：货物来源
        /// </summary>
        /// <returns></returns>
        public string GetDispatchModeWorkflowStatus(string Typevalue)
        {
            WebResResult WRData = PubHelper.InitRuquest();
            WRData.ResultCode = 0;
            string strSQL = string.Empty;
            string strSelSQL = string.Empty;
            // Only "0" selects code 400; "1", null or any other value selects 404.
            if (Typevalue == "0")
            {
                strSelSQL = PubHelper.AddResultCode(strSelSQL, "400");
            }
            else
            {
                strSelSQL = PubHelper.AddResultCode(strSelSQL, "404");
            }
            try
            {
                object temp = new { Typevalue };
                using (global::DBUtility.DbContext DataBaseLocal = DataBase.GetConn(GetHttpHeaderSEID()))
                {
                    // The suffix from AddResultCode is appended after the ORDER BY clause, and
                    // Typevalue goes with the query as a parameter object.
                    strSQL = "SELECT TOP 1 CODE_STARUS_2,CODE_STARUS_3,CODE_STARUS_4,CODE_STARUS_5,CODE_STARUS_6,CODE_STARUS_7 FROM BELRATOR_DISPATCH_TABLE ORDER BY IID ASC" + strSelSQL;
                    DataTable DTData = DbAccess.GetDataTable(DataBaseLocal, strSQL, temp, null, null, CommandType.Text);
                    DataPackage.InsertTableToWebResResult(WRData, DTData);
                    WRData.ResultCode = 200;
                }
                return JsonConvert.SerializeObject(WRData);

            }
            catch (Exception ex)
            {
                // A failure here reports 500 together with the exception message, and no data
                // table is attached.
                WRData.ResultCode = 500;
                WRData.ErrorMsg = PubHelper.GetExceptionMessage(ex);
                return JsonConvert.SerializeObject(WRData);
            }

        }

        /// <summary>
        /// 【描述】：获取前台全局配置
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetFrontDeskGlobalConfiguration()
        {
            DataTable DataTableTemp;
            DataTableTemp = Editions.Web().GetFrontDeskGlobalConfiguration(DbName);

            // The response is built from the XPTTPRINTAMOUNT system data entry.
            AjaxListResult<Belrator_Sysdata> paraDispatch = Base_Function.GetSysDataByCode("XPTTPRINTAMOUNT");

            return WLTGJsonResult(this, DataToJson.DataToJSON(paraDispatch));
        }

    }
}
