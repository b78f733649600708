/*
 * Serves two dispatch-bill endpoints that run queries through a DbContext from
 * BaseBusinessLogic.CreateDbContextManager. Both return a WebResResult serialized by
 * WebApiHelper.ObjectToJson. StateCode starts at 1 and becomes 0 only when rows are sent back for
 * the caller to act on. GetDispatchBillSetData1 turns the filter model into an anonymous parameter
 * object, mostly replacing null or empty values with empty strings. It then returns either a page
 * of rows with a total or a single column value. JudgeDispatchBillEligibility builds a
 * parenthesized list from the checked bills, returns any matching rows as blocking, and otherwise
 * delegates to Log_Exec_PublicSendSynchronousInterface.DispatchBillofLading.
 */
using System;
using System.Data;
using System.Transactions;
using System.Web;
using System.Web.Http;
using DBUtility;
using static Model.Web_Query;
using Newtonsoft.Json;
using System.Security.Policy;
using System.Linq.Expressions;
using ICSharpCode.SharpZipLib.Zip;
using System.Web.Mvc;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI;
using HttpGetAttribute = System.Web.Mvc.HttpGetAttribute;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        
        /// <summary>
        /// 获取开单设置（暂启用）
        /// </summary>
        /// <returns></returns>
        public string GetDispatchBillSetData1(GetDispatchBillSetDataModelN data)
        {
            WebResResult webRes = new WebResResult();
            webRes.StateCode = 1;
            try
            {
                using (DbContext dc = BaseBusinessLogic.CreateDbContextManager(HttpContext.Current, this))
                {
                    // Customer and user codes are copied from the request without the empty-string
                    // fallback the other fields get.
                    string customer_code = data.loginfo_customer_code;
                    string user_code = data.loginfo_user_code;
                    string sp_name;
                    // The three party fields have one resource string replaced with another inside
                    // the value; a null or empty input becomes "".
                    if (!data.consignor.IsNullOrEmpty())
                        sp_name = data.consignor.Replace(StringResources.GetErrorMessage(37797), StringResources.GetErrorMessage(113390));
                    else
                        sp_name = "";
                    string so_name;
                    if (!data.consignee.IsNullOrEmpty())
                        so_name = data.consignee.Replace(StringResources.GetErrorMessage(37797), StringResources.GetErrorMessage(113390));
                    else
                        so_name = "";
                    string sgh;
                    if (!data.supplier_code.IsNullOrEmpty())
                        sgh = data.supplier_code.Replace(StringResources.GetErrorMessage(37797), StringResources.GetErrorMessage(113390));
                    else
                        sgh = "";
                    string begin;
                    // The begin date is checked only for null and is then passed through a
                    // resource format template.
                    if (data.begin_date != null)
                        begin = string.Format(StringResources.GetErrorMessage(113390), data.begin_date);
                    else
                        begin = "";
                    string end;
                    // The following text filters are copied as-is; only a null or empty value is
                    // mapped to "".
                    if (!data.end_date.IsNullOrEmpty())
                        end = data.end_date;
                    else end = "";
                    string batchStatus;
                    if (!data.batchStatus.IsNullOrEmpty())
                        batchStatus = data.batchStatus;
                    else batchStatus = "";
                    string keyword;
                    if (!data.keyword.IsNullOrEmpty())
                        keyword = data.keyword;
                    else keyword = "";
                    string finance_begin;
                    if (data.finance_begin_date != null)
                        finance_begin = string.Format(StringResources.GetErrorMessage(37797), data.finance_begin_date);
                    else finance_begin = "";
                    string finance_end;
                    if (data.finance_end_date != null)
                        finance_end = string.Format(StringResources.GetErrorMessage(113390), data.finance_end_date);
                    else finance_end = "";
                    // filter_exec is checked only for null and formatted through a resource
                    // template like the begin date.
                    string filter_exec;
                    if (data.filter_exec != null)
                        filter_exec = string.Format(StringResources.GetErrorMessage(113390), data.filter_exec);
                    else filter_exec = "";
                    string batch_code;
                    if (!data.batch_code.IsNullOrEmpty())
                        batch_code = data.batch_code;
                    else batch_code = "";
                    string bus_order_code;
                    if (!data.bus_order_code.IsNullOrEmpty())
                        bus_order_code = data.bus_order_code;
                    else bus_order_code = "";
                    string customer_order_code;
                    if (!data.customer_order_code.IsNullOrEmpty())
                        customer_order_code = data.customer_order_code;
                    else customer_order_code = "";
                    string signbill_code;
                    if (!data.signbill_code.IsNullOrEmpty())
                        signbill_code = data.signbill_code;
                    else signbill_code = "";
                    string startdepartment;
                    if (!data.startdepartment.IsNullOrEmpty())
                        startdepartment = data.startdepartment;
                    else startdepartment = "";
                    // destination, driver_name and order_status are not normalized, so a null
                    // reaches the query as null.
                    string destination = data.destination;
                    string vehicle_no;
                    if (!data.vehicle_no.IsNullOrEmpty())
                        vehicle_no = data.vehicle_no;
                    else vehicle_no = "";
                    string driver_name = data.driver_name;
                    string dispatch_mode;
                    if (!data.dispatch_mode.IsNullOrEmpty())
                        dispatch_mode = data.dispatch_mode;
                    else dispatch_mode = "";
                    string order_status = data.order_status;
                    string settle_status;
                    if (!data.settle_status.IsNullOrEmpty())
                        settle_status = data.settle_status;
                    else settle_status = "";
                    // Member names are taken from the local variable names plus offset and limit.
                    // Renaming a local therefore renames the value handed to GetDataTables.
                    var param = new
                    {
                        customer_code,
                        user_code,
                        sp_name,
                        so_name,
                        sgh,
                        begin,
                        end,
                        batchStatus,
                        keyword,
                        finance_begin,
                        finance_end,
                        filter_exec,
                        batch_code,
                        bus_order_code,
                        customer_order_code,
                        signbill_code,
                        startdepartment,
                        destination,
                        vehicle_no,
                        driver_name,
                        dispatch_mode,
                        order_status,
                        settle_status,
                        data.offset,
                        data.limit
                    };
                    // The query text comes from a resource. It must yield a first result set with
                    // at least one row; the paging branch also reads a second set.
                    string sqlStr2 = string.Format(StringResources.GetErrorMessage(380226));
                    DataTable[] tables = dc.GetDataTables(sqlStr2, param, null, null, CommandType.Text);
                    // If the first set has no rows, Rows[0] throws and the catch returns the
                    // generic error.
                    if (tables[0].Rows[0]["batchno"].ToString() == "65535")
                    {
                        webRes.StateCode = 0;
                        // Total is read from the first cell of the second result set, and the
                        // first set itself becomes ResultInfo.
                        webRes.Total = Convert.ToInt32(tables[1].Rows[0][0]);
                        webRes.ResultInfo = tables[0];
                        return WebApiHelper.ObjectToJson(webRes);
                    }
                    // Otherwise only one column value from the first row is returned, with the
                    // column name taken from a resource.
                    webRes.ResultInfo = tables[0].Rows[0][StringResources.GetErrorMessage(152120)];

                    return WebApiHelper.ObjectToJson(webRes);

                }
            }
            catch (Exception ex)
            {
                // Message carries the full exception text, including the stack trace, while
                // ResultInfo holds a fixed error message.
                webRes.Message = ex.ToString();
                webRes.ResultInfo = "系统错误！";
                return WebApiHelper.ObjectToJson(webRes);
            }
        }

        /// <summary>
        /// 判断调度单是否开具异常
        /// </summary>
        /// <returns></returns>
        public string JudgeDispatchBillEligibility(SetDispatchInfo data)
        {
            WebResResult webRes = new WebResResult();
            webRes.StateCode = 1;
            try
            {
                // Each checked bill adds one fragment holding its bill code, business order code
                // and settle bill number. Each value goes through EscapeSql and is joined by
                // resource separators.
                string OrderCodes = "(";
                foreach (var item in data.CheckList)
                {
                    OrderCodes += string.Format(StringResources.GetErrorMessage(384808) + EscapeSql(item.BillCode) + StringResources.GetErrorMessage(356066) + EscapeSql(item.BusOrderCode) + StringResources.GetErrorMessage(356029) + EscapeSql(item.Settle_Bill_Num) + StringResources.GetErrorMessage(384829));
                }
                // The trailing comma is removed before closing the list. An empty CheckList gives
                // "()", and a null CheckList throws in the foreach and lands in the catch.
                OrderCodes = OrderCodes.Trim().TrimEnd(' ').TrimEnd(',') + ")";
                using (DbContext dc = BaseBusinessLogic.CreateDbContextManager(HttpContext.Current, this))
                {
                    // The finished list is spliced into the resource query template at placeholder
                    // {0}.
                    string sqlStr = string.Format(StringResources.GetErrorMessage(384842), OrderCodes);
                    DataTable tb = dc.GetDataTable(sqlStr, null, null, null, CommandType.Text);
                    // Any returned row blocks issuing; the rows go back with StateCode 0 and
                    // nothing is sent on.
                    if (tb.Rows.Count > 0)
                    {
                        webRes.StateCode = 0;
                        webRes.ResultInfo = tb;
                        return WebApiHelper.ObjectToJson(webRes);
                    }
                    // With no blocking rows, the controller and the request are handed on, and
                    // that call's string becomes the response.
                    return Log_Exec_PublicSendSynchronousInterface.DispatchBillofLading(this, data);
                }
            }
            catch (Exception ex)
            {
                webRes.Message = ex.ToString();
                webRes.ResultInfo = "系统错误！";
                return WebApiHelper.ObjectToJson(webRes);
            }
        }
    }
}
