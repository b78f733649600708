/*
 * Serves the collector-personnel page, pages and deletes collector records, logs report
 * submissions posted as JSON, and counts photos past a retention age for cleanup. The listing and
 * delete actions go through cs with the user's UUMS connection string and the active URL. They
 * answer in JSON, and errors are turned into JSON by Str.GetErrorJOSN. SaveReportForms checks the
 * posted login against eng_user and writes the report to a success or an error log table depending
 * on that check. ClearPhotos counts aged photo rows per source and hands that table to
 * ClearPhotoFiles.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OMSAppliction.Common;
using OMSAppliction.Log4Net;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 设置控制器
    /// </summary>
    public partial class RALMEVELManageController : BaseController
    {
        #region 采集人员
        //采集人员
        public ActionResult CollectionInformation()
        {
            return View();
        }

        /// <summary>
        /// 获取采集人员信息
        /// </summary>
        /// <param name="fullname">工程师姓名</param>
        /// <param name="loginname">工程师登注册号</param>
        ///  <param name="usercode">工程师工号</param>
        /// <param name="pagesize">每页数量</param>
        /// <param name="page">页码</param>
        public ActionResult GetCollectionInfoList(string fullname, string loginname, string usercode, int pagesize, int page)
        {
            try
            {
                var dt = cs.GetCollectionInfoList(GetUser().UUMSConStr, fullname, loginname, usercode, GetActiveURL());
                // The full, unpaged table is recorded in the access log before any rows are picked
                // for the page.
                AccessRecords.findRepairFormInfo(GetActiveURL(), GetUser().ID, GetUser().TRUENAME, 153594, dt);
                DataTable newTable = dt.Clone();
                AjaxTableResult<Object> result = new AjaxTableResult<object>();
                // page is used as a starting row index, not a page number: page 20 with pagesize
                // 10 copies rows 20 to 29, and the loop stops early at the end of the table.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    DataRow newRow = newTable.NewRow();
                    newRow.ItemArray = dt.Rows[i].ItemArray;
                    newTable.Rows.Add(newRow);
                }
                result.Rows = newTable;
                // IsFinish turns true once the window reaches the last row; with 25 rows, page 20
                // and pagesize 10 give 30 >= 25, so it is true.
                result.IsFinish = page + pagesize >= dt.Rows.Count;
                result.Totle = dt.Rows.Count;
                return Json(result.ToJson());
            }
            catch (Exception ex)
            {
                return Json(Str.GetErrorJOSN(ex));
            }
        }


        #region 删除采集人员信息
        /// <summary>
        /// 删除采集人员信息
        /// </summary>
        public ActionResult DeleteCollectionInfo()
        {
            try
            {
                //参数验证
                if (string.IsNullOrEmpty(Request.Params["ids"]))
                {
                    return Json("fail:参数无效！");
                }
                // ids goes to the delete as the raw request string; any positive count is success,
                // and zero gives the fail message.
                if (cs.DeleteCollectionInfo(GetUser().UUMSConStr, Request.Params["ids"], GetActiveURL()) > 0)
                {
                    return Json("success");
                }
                else
                {
                    return Json("fail:删除失败！");
                }
            }
            catch (Exception ex)
            {
                return Json(Str.GetErrorJOSN(ex));
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 保存表单报告:
        /// loginname:登录名
        /// password:密码
        /// json:报告
        /// </summary>
        public ActionResult SaveReportForms()
        {
            try
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(HttpContext.Request.InputStream);
                // The body is read raw and parsed as one JSON object; a body that is not an object
                // makes the cast throw, and the catch returns the error JSON.
                string requestFromPost = reader.ReadToEnd();
                JObject data = (JObject)JsonConvert.DeserializeObject(requestFromPost);
                StringBuilder sb = new StringBuilder();
                var DB = new DbHelperSQL(PubConstant.ConnectionString, GetActiveURL());
                string[] param = new string[2];
                // A missing field gives a parameter with nothing after the colon, and the login
                // check then counts no match.
                param[0] = "p_LoginName:" + (data["loginname"] != null ? data["loginname"].ToString() : null);
                param[1] = "p_Password:" + (data["password"] != null ? data["password"].ToString() : null);
                string sqlLogin = "select count(1) from eng_user where LoginName=@p_LoginName and Password=@p_Password and status='1'";
                string[] paramJson = new string[3];
                paramJson[0] = "json:" + (data["galaxisfinish"] != null ? data["galaxisfinish"].ToString() : null);
                paramJson[1] = param[0];
                // The insert reuses the login name, but its password parameter has nothing after
                // the colon, unlike the one used for the login check.
                paramJson[2] = "p_Password:" + null;
                // An active user (status '1') with matching name and password sends the report to
                // T_RALMEVEL_DATA_LOG. Any other result, including no match, writes it to
                // T_RALMEVEL_DATA_LOG_ERROR. Both paths answer success if the insert writes a row.
                if (Convert.ToInt32(DB.GetSingle(sqlLogin, param)) > 0)
                {
                    sb.Append("insert into T_RALMEVEL_DATA_LOG(SJD_CWFWBG_JSON,LOGINNAME,PASSWORD,RECORDTIME) values(@json,@p_LoginName,@p_Password,getdate())");
                }
                else
                {
                    sb.Append("insert into T_RALMEVEL_DATA_LOG_ERROR(LOGINNAME,PASSWORD,SJD_CWFWBG_JSON,RECORDTIME) values(@p_LoginName,@p_Password,@json,getdate())");
                }
                if (new DbHelperSQL(PubConstant.ConnectionString, GetActiveURL()).ExecuteSql(sb.ToString(), paramJson) > 0)
                {
                    return Json("success");
                }
                else
                {
                    return Json("fail:插入失败");
                }
            }
            catch (Exception ex)
            {
                return Json(Str.GetErrorJOSN(ex));
            }

        }


        #region 清除过期图片
        public ActionResult V_DataCleaning()
        {
            return View();
        }
        /// <summary>
        /// 清除过期图片
        /// </summary>
        /// <param name="mohths">过期月数</param>
        private bool ClearPhotos(int mohths)
        {
            DbHelperSQL DB = new DbHelperSQL(PubConstant.ConnectionString, GetActiveURL());
            // Each union branch labels its count with a source name and counts rows whose photo
            // column is set and whose date is at least mohths months back; mohths 6 compares with
            // DATEADD(month,-6,getdate()). The five sjd_cwfwbg_cg branches are labelled by column,
            // not by table.
            string columns = " Table_name,count(1) Total from ";
            //统计各表需要处理的照片
            string str = "select 'sjd_cwfwsl_hd'" + columns + "sjd_cwfwsl_hd where photo is not null and jzrq<=DATEADD(month,-" + mohths + ",getdate())"
                        + " union all select 'sjd_cwfwbg_tz'" + columns + "sjd_cwfwbg_tz where barcodeback3 is not null and endtime<=DATEADD(month,-" + mohths + ",getdate())"
                        + " union all select 'changephoto'" + columns + "sjd_cwfwbg_cg where changephoto is not null and endtime<=DATEADD(month,-" + mohths + ",getdate())"
                        + " union all select 'repairfinishphoto'" + columns + "sjd_cwfwbg_cg where repairfinishphoto is not null and endtime<=DATEADD(month,-" + mohths + ",getdate())"
                        + " union all select 'clareaphoto'" + columns + "sjd_cwfwbg_cg where clareaphoto is not null and endtime<=DATEADD(month,-" + mohths + ",getdate())"
                        + " union all select 'pliantphotostorage'" + columns + "sjd_cwfwbg_cg where pliantphotostorage is not null and endtime<=DATEADD(month,-" + mohths + ",getdate())"
                        + " union all select 'addmaterialphotostroage'" + columns + "sjd_cwfwbg_cg where addmaterialphotostroage is not null and endtime<=DATEADD(month,-" + mohths + ",getdate())";
            // The first result set holds one label and Total per branch, and ClearPhotoFiles is
            // told to read the labels from its Table_name column.
            DataTable dt = DB.Query(str).Tables[0];
            return ClearPhotoFiles(dt, "Table_name");
        }
        #endregion
    }
}
