/*
 * Loads one user's rights from TUsers by the UserID request value and passes them to the WLT
 * operation view through ViewBag, together with the raw UserID and Mode values.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;

using Model;
using DBUtility;
using BLL;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        //WLT  操作页面
        public ActionResult WLTStockOrEmpRights()
        {
            ViewBag.UserID = Request["UserID"];
            ViewBag.Mode = Request["Mode"];
            try
            {
                // Stock and employee rights come back as display text, '有权' when the flag is 1 and
                // '无' otherwise (NULL included); the price, cost and audit flags come back
                // unconverted.
                string sql = "SELECT TrueName,IsStock=case when IsStock=1 then '有权' else '无' end,IsEmpRight=case when IsEmpRight=1 then '有权' else '无' end,IsPrice,IsCost,IsAudit from TUsers where UserID=@UserID";
                string userId = Convert.ToString(ViewBag.UserID);
                DataTable dt = DbHelperSQL.Query(sql, new SqlParameter("@UserID", userId)).Tables[0];
                // When no user matches, the name and right entries stay unset and the view still
                // renders.
                if (dt != null && dt.Rows.Count > 0)
                {
                    ViewBag.UserName = Convert.ToString(dt.Rows[0]["TrueName"]);
                    ViewBag.StockRight = Convert.ToString(dt.Rows[0]["IsStock"]);
                    ViewBag.EmpRight = Convert.ToString(dt.Rows[0]["IsEmpRight"]);
                    ViewBag.PriceRight = Convert.ToString(dt.Rows[0]["IsPrice"]);
                    ViewBag.CostRight = Convert.ToString(dt.Rows[0]["IsCost"]);
                    ViewBag.AuditRight = Convert.ToString(dt.Rows[0]["IsAudit"]);
                }

                return View();
            }
            catch (Exception e)
            {
                // Any failure, such as a database error, returns the exception message as plain
                // content instead of the view.
                return Content(e.Message);
            }
        }
    }
}
