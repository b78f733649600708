/*
 * Serves a paged account lookup. It reads filter values from the request under keys resolved
 * through StringResources and passes them, with the login ticket, the page, the page size and the
 * current user, to accountQuery_ser.getAccountList. The returned table is logged and then sent as
 * JSON inside an AjaxTableResult with the total count. Any exception returns only its message.
 */
using BLL;
using BLL.TelephoneOrderService;
using DBUtility;
using Model;
using Newtonsoft.Json;
using Singletons;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Mvc;
namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {
        /// <summary>
        /// 开户查询
        /// </summary>
        /// <param name="pagesize">页大小</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        public ActionResult GetAccountList(int pagesize, int page)
        {
            try
            {
                string sWhere = "";
                string sAccountId = "";
                string sOrderType = "";
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(159883)]) && !string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(159902)]))
                {
                    sAccountId = Request[StringResources.GetErrorMessage(159883)];
                    sOrderType = Request[StringResources.GetErrorMessage(159902)];
                    string[] sqlList = new string[6];
                    sqlList[0] = sWhere;
                    sqlList[1] = StringResources.GetErrorMessage(164069);
                    sqlList[2] = Request[StringResources.GetErrorMessage(159883)];
                    sqlList[3] = StringResources.GetErrorMessage(123393);
                    sqlList[4] = Request[StringResources.GetErrorMessage(159902)];
                    sqlList[5] = StringResources.GetErrorMessage(71475);

                    sWhere = string.Concat(sqlList);
                }
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(164118)]))
                {
                    sWhere = string.Concat(sWhere, StringResources.GetErrorMessage(164133), Request[StringResources.GetErrorMessage(164118)], StringResources.GetErrorMessage(71475));
                }
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(116154)]))
                {
                    sWhere = string.Concat(sWhere, StringResources.GetErrorMessage(164170), Request[StringResources.GetErrorMessage(116154)], StringResources.GetErrorMessage(71475));
                }
                // These values are read from the request again, whatever the checks above found,
                // so a missing or empty filter reaches the query as null or empty instead of being
                // dropped.
                sAccountId = Request[StringResources.GetErrorMessage(159883)];
                sOrderType = Request[StringResources.GetErrorMessage(159902)];
                string custNo = Request[StringResources.GetErrorMessage(116154)];
                string custOrgCode = Request[StringResources.GetErrorMessage(164118)];

                DataTable dtSource = new DataTable();
                int count = 0;

                // count is filled by ref with the total number of matches, while list holds only
                // the requested page.
                DataTable list = accountQuery_ser.getAccountList(LoginTicket.Read(this.Request), sAccountId, sOrderType, custNo, custOrgCode, ref dtSource, ref count, page, pagesize, CurrentUser);

                // The operation log is written only after the query returns, so a failed query
                // leaves no log entry.
                PublicRet_ser.CreateLog(this.getUserPara(), StringResources.GetErrorMessage(164203), list);//写入操作日志

                AjaxTableResult<object> result = new AjaxTableResult<object>();

                result.AddData(list);
                result.SetSuccess(true);
                // The total is the full match count from the query, not the number of rows on this
                // page.
                result.SetTotalCount(count);

                return Json(result.GetResult());
            }
            catch (System.Exception e)
            {
                // The error path serializes the bare message string instead of an AjaxTableResult,
                // so callers must handle both response shapes.
                return Json(e.Message);
            }
        }
    }
}
