/*
 * Serves the period promotion policy pages. PeriodPromotion fills the view's defaults,
 * ImportPeriodPromotionData passes a date range and btypeids to the Web edition's import and
 * returns a message as JSON, and GetPromoRule returns one page of rules plus a total count as
 * JSON.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Model;
using System.Data;
using BLL;
using Newtonsoft.Json;
using DBUtility;
using System.Configuration;
using System.Data.SqlClient;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        //
        // GET: /WLTManage/
        //单品期间促销政策界面
        public ActionResult PeriodPromotion()
        {
            // Both range fields start as today's date in yyyy-MM-dd form.
            ViewBag.StaDate = DateTime.Now.ToString("yyyy-MM-dd");
            ViewBag.EndDate = DateTime.Now.ToString("yyyy-MM-dd");
            ViewBag.GSID = CheckLogin().GSID;
            ViewBag.OpTypes = isCM();
            return View();
        }


        private bool isCM()
        {
            bool flag = false;
            string BTypeIDs = ConfigurationManager.AppSettings["NoRePeriodPolicyTypeId"];
            // This is a plain substring test on the configured string, so a BtypeID of "12" also
            // matches a setting of "112,5".
            if (BTypeIDs.Contains(CheckLogin().BtypeID))
            {
                flag = true;
            }
            return flag;
        }
        //导入促销政策
        public ActionResult ImportPeriodPromotionData(string staDate, string endDate, string btypeids)
        {
            // The import reports only success or failure, so the caller gets one of two fixed
            // messages.
            bool flag = Editions.Web().ImportPeriodPromotionData(BtypeID, staDate, endDate, btypeids, LoginName, DbName);
            string msg;
            if (flag)
            {
                msg = "导入成功！";                
            }
            else
            {
                msg = "导入失败！";                
            }
            return Json(msg);
        }

        ///新单品期间促销政策界面
        public ActionResult NewPeriodPromotion()
        {
            return View();

        }       
        //分页
        public ActionResult GetPromoRule(String ptypeId, String strDateLD, String endDateLD, String strDateCX, String endDateCX, String name, Int32 pageSize, Int32 page, string btypeid)
        {
            int totalSize = 0;
            // totalSize is filled through the out parameter and sent alongside the page rows so
            // the client can build its pager.
            DataTable dt = WLTPeriodPromoRuleBLL.GetStocks(CheckLogin().GSID, ptypeId, btypeid, strDateLD, endDateLD, strDateCX, endDateCX, name, pageSize, page, out totalSize, UserName);
        
            return Json(DataToJson.TableToJson(dt, totalSize));
        }
    }
}
