/*
 * Serves image-type and QR-code actions for this controller, each querying the database chosen by
 * CompanyCode. Deleting an image type is refused while client records still reference it. One
 * image type can be fetched as JSON. The QR-code page fills ViewBag with company details and shows
 * a PNG only when one exists for the current company and user.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using Model;
using DBUtility;
using System.Security.Cryptography;
using System.IO;
using System.Timers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 二代证读写登记器管理
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 删除图片类型信息
        /// </summary>
        /// <returns></returns>
        public ActionResult DeleteImageType()
        {
            try
            {
                int id;
                // A missing or non-numeric id leaves id at 0, so the queries run against ID 0.
                int.TryParse(Request["id"], out id);
                // The reference check runs before the delete so that a type still used by client
                // data is never removed.
                if (DbHelperFactory.Instance.Create(CompanyCode).Query("select ID from WLT_CLIENT_INFO where ImgTypeID=" + id).Tables[0].Rows.Count > 0)
                {
                    return Content("影响业务数据操作，请先删除拥有该图片类型的业务采集数据！");
                }
                // Only an affected-row count above zero counts as success; an ID with no row falls
                // through to the failure message.
                if (DbHelperFactory.Instance.Create(CompanyCode).ExecuteSql("delete from WLT_TYPE_IMG where ID=" + id) > 0)
                {
                    return Content("删除成功！");
                }
                return Content("操作失败，请稍后再试！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            } 
        }

        /// <summary>
        /// 更新图片类型
        /// </summary>
        /// <returns></returns>
        public ActionResult V_UpdateImageType()
        {
            return View();
        }  

        /// <summary>
        /// 通过ID获取图片类型
        /// </summary>
        /// <returns></returns>
        public ActionResult GetBtypeImageById()
        {
            try
            {
                int id;
                int.TryParse(Request["id"], out id);
                // Json.NET writes the DataTable as an array of row objects, so an unknown id gives
                // an empty array.
                return Content(JsonConvert.SerializeObject(DbHelperFactory.Instance.Create(CompanyCode).Query("select * from WLT_TYPE_IMG where ID=" + id).Tables[0]));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 二维码
        /// </summary>
        /// <returns></returns>
        public ActionResult QRCode()
        {
            DataTable dtTemp = DbHelperFactory.Instance.Create(CompanyCode).Query("select * from WLT_COMPANY_INFO").Tables[0];
            // Only the first company row is used; with no rows, these ViewBag values stay unset.
            if (dtTemp.Rows.Count > 0)
            {
                ViewBag.CompanyName = dtTemp.Rows[0]["CompanyName"];
                ViewBag.Contact = dtTemp.Rows[0]["Contact"];
                ViewBag.Address = dtTemp.Rows[0]["Address"];
            }

            // The file name joins CompanyCode and UserCode directly, e.g. "A1" and "U9" give
            // ~/QRCode/A1U9.png.
            if (!System.IO.File.Exists(Server.MapPath("~/QRCode/" + CompanyCode + UserCode + ".png")))
            {
                ViewBag.QRCodeDisplay = "none";
            }
            else
            {
                ViewBag.QRCodeDisplay = "block";
                // The t parameter (0–999) varies the URL between requests so a cached image is
                // less likely to be reused.
                ViewBag.QRCodeUrl = string.Concat(new string[] { "/QRCode/", CompanyCode, UserCode, ".png?t=", DateTime.Now.Millisecond.ToString() });
            }
            return View();
        }
    }
}
