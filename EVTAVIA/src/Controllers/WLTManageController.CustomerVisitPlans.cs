/*
 * Serves customer-visit actions: one assigns posted customers to an employee, and the rest feed
 * visit lists and histories to views and grids. SetCustomerEmployee turns the posted JSON into a
 * quoted id list and passes it to WltBus with the current user and dealer. LastThreeTimes packs
 * each customer's history times into one delimited string whose segments follow the customer
 * table's row order. The paged actions return AjaxTableResult objects as JSON, with the total row
 * count fetched along with the page.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using System.Web.Configuration;
using System.Web;
using Newtonsoft.Json.Converters;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Formula.Eval;
using Newtonsoft.Json.Bson;
using NPOI.Util;
using NPOI.HSSF.Record;
using NPOI.SS.Formula.PTG;
using NPOI.DDF;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult SetCustomerEmployee()
        {
            try
            {
                StreamReader reader = new StreamReader(Request.InputStream);
                String jsonstr = reader.ReadToEnd();
                // The body must be a JSON object with an "end" value and a "data" array. If "end"
                // is missing, ToString is called on a null token and throws, and the catch returns
                // the exception message.
                JObject jo = JsonConvert.DeserializeObject(jsonstr) as JObject;
                string end = jo["end"].ToString();
                string customerids = "";
                // Each id is wrapped in single quotes, with inner quotes doubled, and only the
                // last gets no trailing comma: ids 5 and 7 give '5','7'. An empty array leaves the
                // list empty.
                for (int i = 0; i < jo["data"].Count(); i += 1)
                {
                    string customerid = (jo["data"][i]["customerid"]?.ToString() ?? "").Replace("'", "''");
                    if (i == jo["data"].Count() - 1)
                        customerids += "'" + customerid + "'";
                    else
                        customerids += "'" + customerid + "',";
                }
                int count= WltBus.SetCustomerEmployee(UserInfo.UserID, end, customerids, UserInfo.DealerID);
                // Zero updated rows is reported as nothing to change, not as a failure.
                if (count>0)
                {
                    return Json("操作成功");
                }
                else
                {
                    return Json("没有需要修改的数据!");
                }
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }

        public ActionResult LastThreeTimes()
        {
            DataTable dt = new WltBus().GetCustomerInfo(Request.Params["name"], UserInfo.DealerID);
            ViewData["GridTableColumns"] = dt;
            string list = "";
            // Each customer adds one segment ending in "|", and each time inside it ends in ",". A
            // customer with times t1 and t2, then one with none, gives "t1,t2,||".
            foreach(DataRow drow in dt.Rows)
            {
                string result = "";
                DataTable historyT = new WltBus().GetLastThreeTimes(UserInfo.DealerID, drow["customerid"].ParseToInt(), Request.Params["name"]);
                foreach(DataRow haa in historyT.Rows)
                {
                    result = String.Concat(result, haa["addtime"].ToString(), ",");
                }
                list = String.Concat(list, result,"|");
            }
            ViewBag.LastTimes = list;

            return View();
        }

        /// <summary>
        /// 客户超过计划拜访时间
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetOverdueVisitList(int page, int pagesize)
        {
            try
            {
                var total = 0;
                var CustomerData = Editions.Web().GetOverdueVisitList(page, pagesize, ref total, DbName);
                var ajaxResult = new AjaxTableResult<object>();
                ajaxResult.rows = CustomerData;
                ajaxResult.total = total;
                // Success here means at least one overdue row, so an empty result is sent with
                // success false.
                ajaxResult.success = total > 0;
                return Json(ajaxResult);
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }

        /// <summary>
        /// 客户拜访路线
        /// </summary>
        /// <returns></returns>
        public ViewResult CusPlanList()
        {
            if (base.IsExecCRM == 1)
            {
                ViewBag.UserName = Request.Params["name"];
            }
            return View();
        }

        public ActionResult GetCusPlanList(int page, int pagesize)
        {
            DataTable dt = new WltBus().GetCusPlanList(UserInfo.DealerID, pagesize, Request.Params["name"], page);
            var result = new AjaxTableResult<object>();
            result.rows = dt;
            result.total = (int)new WltBus().GetCusPlanCount(UserInfo.DealerID, Request.Params["name"]);
            // Unlike GetOverdueVisitList, success is true even when no rows match.
            result.success = true;
            return Json(result);
        }
    }
}
