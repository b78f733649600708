/*
 * Handles tenant-scoped maintenance: one action runs a lookup and then one of two SQL statements
 * built from resource texts and escaped request values. Two actions store or remove a QR icon file
 * whose name joins TenantCode and LoginUserId. The rest feed the customer-modification page with a
 * flag, a sliced row list and a query result as JSON. Direct SQL goes through DbHelperFactory for
 * TenantCode.
 */
using System.Web.Http;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using Model;
using BLL;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DBUtility;
using WLTGJ.DBUtility;
using System.Drawing.Imaging;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 智能机基础数据维护
        #region 资料清册
        //导入机身型号规则
        public ActionResult InsertPcSet()
        {
            try
            {
                string sql = "";
                // Whether this lookup returns any row picks the statement template. The same three
                // request values, quote-doubled by SqlSafe, fill the slots of either template.
                if (DbHelperFactory.Instance.GetHelper(TenantCode).Query(StringResources.GetErrorMessage(614631)).Tables[0].Rows.Count > 0)
                {
                    string[] myValList = new string[] {
                        sql,
                        StringResources.GetErrorMessage(614692),
                        SqlSafe(Request[StringResources.GetErrorMessage(153535)]),
                        StringResources.GetErrorMessage(614765),
                        SqlSafe(Request[StringResources.GetErrorMessage(614411)]),
                        StringResources.GetErrorMessage(614784),
                        SqlSafe(Request[StringResources.GetErrorMessage(614433)]),
                        StringResources.GetErrorMessage(614801)};
                    sql = string.Concat(myValList);
                }
                else
                {
                    string[] myValList = new string[] {
                        sql,
                        StringResources.GetErrorMessage(614824),
                        SqlSafe(Request[StringResources.GetErrorMessage(153535)]),
                        StringResources.GetErrorMessage(113390),
                        SqlSafe(Request[StringResources.GetErrorMessage(614411)]),
                        StringResources.GetErrorMessage(113390),
                        SqlSafe(Request[StringResources.GetErrorMessage(614433)]),
                        StringResources.GetErrorMessage(123513)};
                    sql = string.Concat(myValList);
                }
                // A positive affected-row count answers with one resource text, and zero or less
                // with the other. Any exception returns its raw message as the content.
                if (DbHelperFactory.Instance.GetHelper(TenantCode).ExecuteSql(sql) > 0)
                {
                    return Content(StringResources.GetErrorMessage(112885));
                }
                return Content(StringResources.GetErrorMessage(112896));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        private static string SqlSafe(string value)
        {
            // Doubles single quotes so a value can sit inside a '...' literal. Null stays null,
            // and string.Concat renders it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        //保存二维码图标
        public ActionResult SaveQrICon()
        {
            try
            {
                // A request without this file leaves file null, so reading ContentLength throws
                // and the catch answers with the exception result.
                System.Web.HttpPostedFile file = System.Web.HttpContext.Current.Request.Files["QrIconFile"];
                // Uploads of zero or one byte are not saved and answer with the null result.
                if (file.ContentLength > 1)
                {
                    if (!Directory.Exists(Server.MapPath(StringResources.GetErrorMessage(614939))))
                    {
                        Directory.CreateDirectory(Server.MapPath(StringResources.GetErrorMessage(614986))).Attributes = FileAttributes.Normal;
                    }
                    // The file under this tenant-and-user name is removed before the new upload is
                    // written.
                    if (System.IO.File.Exists(Server.MapPath(StringResources.GetErrorMessage(614451) + TenantCode + LoginUserId + StringResources.GetErrorMessage(614500))))
                    {
                        System.IO.File.Delete(Server.MapPath(StringResources.GetErrorMessage(614451) + TenantCode + LoginUserId + StringResources.GetErrorMessage(614500)));
                    }
                    // The extension is taken from the last dot, so "logo.v2.PNG" gives ".PNG". It
                    // is lower-cased only for the check. A name with no dot, or with an extension
                    // outside the four accepted values, gets the default resource extension.
                    int n = file.FileName.LastIndexOf(".");
                    string DC2;
                    if (n != -1)
                    { DC2 = file.FileName.Substring(n); }
                    else
                    { DC2 = StringResources.GetErrorMessage(77465); }
                    if (DC2.ToLower() != StringResources.GetErrorMessage(112394) && DC2.ToLower() != StringResources.GetErrorMessage(76075) && DC2.ToLower() != StringResources.GetErrorMessage(76068) && DC2.ToLower() != StringResources.GetErrorMessage(76082))
                    { DC2 = StringResources.GetErrorMessage(77465); }
                    // The saved path joins the mapped folder, TenantCode, LoginUserId and a
                    // suffix, then appends the chosen extension. Attributes are reset to Normal
                    // after saving.
                    string newFilepath = Server.MapPath(StringResources.GetErrorMessage(614451) + TenantCode + LoginUserId + StringResources.GetErrorMessage(615035)) + DC2;
                    file.SaveAs(newFilepath);
                    System.IO.File.SetAttributes(newFilepath, FileAttributes.Normal);
                }

                else return Content(ResultHelper.NullResult);
            }
            catch (Exception ex)
            {
                // Failures are logged under "ez_Mad" with the exception message, and the caller
                // gets only the generic exception result.
                string exMsg = "一图二码商户导入,保存商户二维码出错," + ex.Message;
                NLogHelper.LogWriteString("ez_Mad", exMsg);
                return Content(ResultHelper.GetResultString(ResultCode.Exception));
            }
            return Content(StringResources.GetErrorMessage(615172));
        }

        //移除二维码图标
        public ActionResult DelICon()
        {
            // Deletion is skipped when no file exists, and the same resource text is returned
            // either way.
            if (System.IO.File.Exists(Server.MapPath(StringResources.GetErrorMessage(614451) + TenantCode + LoginUserId + StringResources.GetErrorMessage(614500))))
            {
                System.IO.File.Delete(Server.MapPath(StringResources.GetErrorMessage(614451) + TenantCode + LoginUserId + StringResources.GetErrorMessage(614500)));
            }
            return Content(StringResources.GetErrorMessage(123093));
        }

        #region 修改商户
        //页面初始化
        public ActionResult ModifyCustomer()
        {
            ViewBag.CoverFlag = new CustomerBLL(LoginUserId).GetCoverFlag(TenantCode);
            return View();

        }

        public ActionResult GetModifyCustomerList(string loginUser, string uploadliginid, string shnehezt, string uploadzt, string datatype, string stardate, string enddate, string customerId, int pagesize, int page)
        {
            // The times 00:00:00 and 23:59:59 are appended so both whole end days fall inside the
            // range.
            DataTable dt = bll.GetModifyCustomerList(datatype, uploadliginid, shnehezt, uploadzt, stardate + " 00:00:00", enddate + " 23:59:59", customerId, loginUser);
            DataTable ret = DataToJson.InitTable(dt);

            AjaxTableResult<object> tbr = new AjaxTableResult<object>();
            // page acts as a starting row index here. With page 20, pagesize 10 and 35 rows, rows
            // 20 to 29 are copied. With page 30, only rows 30 to 34 are copied.
            for (var i = page; i < page + pagesize && i < Convert.ToInt32(dt.Rows.Count); i++)
            {
                ret.Rows.Add(dt.Rows[i].ItemArray);
            }
            tbr.data.Add(ret);
            // Both counts are the full row count before slicing, so the grid pages over every
            // matching row.
            tbr.recordsFiltered = Convert.ToInt32(dt.Rows.Count);
            tbr.recordsTotal = Convert.ToInt32(dt.Rows.Count);
            return Content(DataToJson.ToJson(tbr));
        }

        /// <summary>
        /// 商户基础信息查看图片转化
        /// </summary>
        public ActionResult ImageViewShow(string typeid)
        {
            // typeid is quote-doubled and placed between two resource texts, and the whole result
            // table is returned as JSON.
            DataTable dt = DbHelperFactory.Instance.GetHelper(TenantCode).Query(StringResources.GetErrorMessage(615257) + SqlSafe(typeid) + StringResources.GetErrorMessage(123513)).Tables[0];

            return Content(DataToJson.ToJson(dt));
        }

        #endregion
        #endregion
        #endregion
    }
}
