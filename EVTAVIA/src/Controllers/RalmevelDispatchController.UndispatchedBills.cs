/*
 * Serves the dispatch screens for bills that were not dispatched: one action returns a filtered,
 * paged table of car-load bills, and two actions change bill status in the database. Each action
 * checks LoginUserId before doing anything else. The two write actions build SQL text by joining
 * resource fragments with request values passed through EscapeSqlLiteral, then hand that text to
 * DB.Update. Results go back either as a ResponseData object serialized by JsonString or as plain
 * Content text, and exception messages are returned instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {
        /// <summary>
        /// 获取超期未调度订单
        /// </summary>
        public string GetBelratorCarLoadBillIndex(string begindate, string enddate, string ktypeid, string billcode, string lodeid, string distributestate, string dispatchstate, string carid, string dispatchuserid, string dischargeruserids, string dispatchbegindate, string dispatchenddate, string isgraspsamemove, int page, int pageSize)
        {
            // The same ResponseData instance is filled and serialized in every branch, including
            // the error branches.
            ResponseData data = new ResponseData();
            // When there is no logged-in user id, the method returns state 0 with no data and
            // never runs the query.
            if (string.IsNullOrEmpty(LoginUserId))
            {
                RedirectToAction(StringResources.GetErrorMessage(132576), StringResources.GetErrorMessage(75149));
                data.state = 0;
                return JsonString(data);
            }
            try
            {
                int count = 0;
                // Copies the request parameters into the query model that PageFun.GetPagedTable
                // reads as its filter.
                var queryModel = new Model.Web_Query.Query_CarLoadBillIndex();
                queryModel.begindate = begindate;//录入日期起始
                queryModel.enddate = enddate;//录入日期截止
                queryModel.ktypeid = ktypeid;//业务类型
                queryModel.billcode = billcode;//订单号码
                queryModel.lodeid = lodeid;//装货地
                queryModel.distributestate = distributestate;//配载状态
                queryModel.dispatchstate = dispatchstate;//调度状态
                queryModel.carid = carid;//车牌号
                queryModel.dispatchuserid = dispatchuserid;//调度人员
                queryModel.dischargeruserids = dischargeruserids;//卸货点录入人
                queryModel.dispatchbegindate = dispatchbegindate;//调度日期起始
                queryModel.dispatchenddate = dispatchenddate;//调度日期截至
                queryModel.isgraspsamemove = isgraspsamemove;//是否抢同行
                // The ktypeid, carid and dispatchuserid lists are split on commas and rejoined
                // with a resource separator, then wrapped on both sides by another resource
                // string. For example, "a,b" becomes prefix + "a" + separator + "b" + prefix. A
                // null or empty value is left unchanged.
                if (!string.IsNullOrEmpty(queryModel.ktypeid))
                {
                    queryModel.ktypeid = string.Concat(StringResources.GetErrorMessage(37785), string.Join(StringResources.GetErrorMessage(113390), queryModel.ktypeid.Split(new char[] { ',' }).ToArray()), StringResources.GetErrorMessage(37785));
                }
                if (!string.IsNullOrEmpty(queryModel.carid))
                {
                    queryModel.carid = string.Concat(StringResources.GetErrorMessage(37785), string.Join(StringResources.GetErrorMessage(113390), queryModel.carid.Split(new char[] { ',' }).ToArray()), StringResources.GetErrorMessage(37785));
                }
                if (!string.IsNullOrEmpty(queryModel.dispatchuserid))
                {
                    queryModel.dispatchuserid = string.Concat(StringResources.GetErrorMessage(37785), string.Join(StringResources.GetErrorMessage(113390), queryModel.dispatchuserid.Split(new char[] { ',' }).ToArray()), StringResources.GetErrorMessage(37785));
                }
                // GetTable(DataSource) supplies the source table. GetPagedTable applies the query
                // model for CurrentUser, returns the requested page and writes a count back
                // through the ref parameter.
                var rs = BLL.Funs.PageFun.GetPagedTable(BLL.Funs.PageFun.GetTable(DataSource), queryModel, page, pageSize, ref count, CurrentUser);
                data.data = rs;
                data.count = count;
                data.state = 0;
                return JsonString(data);
            }
            catch (Exception ex)
            {
                // Any exception is reported to the client through msg instead of being thrown.
                data.state = 0;
                data.msg = ex.Message;
                return JsonString(data);
            }
        }

        /// <summary>
        /// 更新无需调度订单
        /// </summary>
        public ActionResult UpdateCarLoadSourceBillStatus(string vchcodes)
        {
            if (string.IsNullOrEmpty(LoginUserId))
            {
                return RedirectToAction(StringResources.GetErrorMessage(132576), StringResources.GetErrorMessage(75149));
            }
            try
            {
                // vchcodes must be a JSON array of NoNeedCarLoad entries, and only entries whose
                // state equals the resource string are kept. Malformed JSON throws, and the catch
                // below returns the exception message as content.
                var noneedcarloadarr = Newtonsoft.Json.JsonConvert.DeserializeObject<List<NoNeedCarLoad>>(vchcodes).Where(t => t.state == StringResources.GetErrorMessage(66866)).ToList();//只处理需更新的
                string bills = "";
                if (noneedcarloadarr.Count > 0)
                {
                    foreach (var item in noneedcarloadarr)
                    {
                        // Each kept entry appends one fragment made of its escaped vchcode,
                        // billcode and billtype between resource separators. All fragments are
                        // combined into one string and sent in a single Update call.
                        bills = string.Concat(new string[] { bills, StringResources.GetErrorMessage(337405), EscapeSqlLiteral(item.vchcode), StringResources.GetErrorMessage(113390), EscapeSqlLiteral(item.billcode), StringResources.GetErrorMessage(113390), EscapeSqlLiteral(item.billtype), StringResources.GetErrorMessage(279477) });//处理无调度
                    }
                    // Success is reported only when Update returns exactly 1. Any other result
                    // falls through to the second message.
                    if (new DB(DB.GetConnectionString(), CurrentUser).Update(bills) == 1)
                    {
                        return Content(StringResources.GetErrorMessage(143856));
                    }
                }
                // Reached when no entry passed the state filter or when the Update result was not
                // 1.
                return Content(StringResources.GetErrorMessage(143847));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 删除不能正常操作订单 无调度
        /// </summary>
        public string DelCarLoadSourceBillStatus(string billType, string accountBill, string billID)
        {
            ResponseData data = new ResponseData();
            if (string.IsNullOrEmpty(LoginUserId))
            {
                RedirectToAction(StringResources.GetErrorMessage(132576), StringResources.GetErrorMessage(75149));
                data.state = 0;
                data.msg = StringResources.GetErrorMessage(143847);
                return JsonString(data);
            }
            try
            {
                string bills = string.Empty;
                int r = 0;
                // All three arguments are required. If any is null or empty, bills stays empty, no
                // database call is made, r stays 0 and the failure response is returned.
                if (!string.IsNullOrEmpty(billType) && !string.IsNullOrEmpty(accountBill) && !string.IsNullOrEmpty(billID))
                {
                    bills = string.Concat(new string[] { StringResources.GetErrorMessage(337595), EscapeSqlLiteral(billType), StringResources.GetErrorMessage(337712), EscapeSqlLiteral(accountBill), StringResources.GetErrorMessage(337751), EscapeSqlLiteral(billID), StringResources.GetErrorMessage(71475) });
                }
                if (!string.IsNullOrEmpty(bills))
                {
                    r = new DB(DB.GetConnectionString(), CurrentUser).Update(bills);
                }
                // Here any positive affected count counts as success with state 1, unlike the bulk
                // action, which requires exactly 1.
                if (r > 0)
                {
                    data.state = 1;
                    data.msg = StringResources.GetErrorMessage(143856);
                    return JsonString(data);
                }
                data.state = 0;
                data.msg = StringResources.GetErrorMessage(143847);
                return JsonString(data);
            }
            catch (Exception ex)
            {
                data.state = 0;
                data.msg = ex.Message;
                return JsonString(data);
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// "a'b" becomes "a''b". Null is returned as null, which string.Concat treats as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
