/*
 * Serves dispatch-rate statistics and bundled car-load bill queries as JSON or plain-text
 * responses. Each query action builds a query object or parameter list from form fields or action
 * arguments. It hands that to DBOpener or DbHelperSQL along with the edition for Editionid and
 * LoginIntactName, then serializes the resulting DataTable. The dispatch-rate actions skip the
 * login check, while the car-load actions call Common.CheckLogin first and stop when it returns
 * true. Each query action catches exceptions and turns them into text through
 * DBOpener.GetFromException.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using static Model.Web_Query;
using global::DBUtility;
using global::DBUtility.WEBEditionName;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        #region 调度率统计视图
        /// <summary>
        /// 调度率统计视图
        /// </summary>
        /// <returns></returns>
        public ActionResult V_WltDispatchReport()
        {
            // Only the view is returned here; no data is queried.
            return View();
        }
        #endregion
        #region 调度率统计
        /// <summary>
        /// 调度率统计
        /// </summary>
        /// <param name="start">开始记录数</param>
        /// <param name="length">记录数总数</param>
        /// <param name="draw">更新标记（无实意）</param>
        /// <returns>列表</returns>
        public ActionResult GetDispatchRate(int start, int length, int draw)
        {
            // One return model carries both the rows and the error text, so success and failure
            // replies share the DataTables shape.
            DataTablesReturn returnModel = new DataTablesReturn();
            try
            {
                int total = 0;
                Query_DispathBillSet querySet = new Query_DispathBillSet();
                // Filters come from the posted form rather than action arguments, so a missing
                // field leaves null in the query set.
                querySet.dispatchDate_begin = Request.Form["dispatchDate_begin"];	//= #调度日期从#
                querySet.dispatchDate_end = Request.Form["dispatchDate_end"];	//= #调度日期到#
                querySet.userid = Request.Form["userid"];	//= #录入员#
                // start is the row offset and a negative length is clamped to 0, so -1 becomes 0;
                // total is filled by reference with the full match count.
                DataTable dt = DBOpener.GetDispatchRate(BaseWEBEditionName.GetInstance(Editionid), start, length < 0 ? 0 : length, ref total, querySet, LoginIntactName);
                returnModel.data = dt;
                // draw is echoed unchanged so the client can pair this reply with its request.
                returnModel.draw = draw;
                // recordsTotal holds only the rows on this page, while recordsFiltered below holds
                // the count returned through total.
                returnModel.recordsTotal = dt.Rows.Count; //DataTables需要
                returnModel.recordsFiltered = total;
                return Content(JsonConvert.SerializeObject(returnModel));
            }
            catch (Exception ex)
            {
                // On failure data stays unset and only error is filled.
                returnModel.error = DBOpener.GetFromException(ex);
                return Content(JsonConvert.SerializeObject(returnModel));
            }
        }
        #endregion
        #region 调度率统计-货主明细
        /// <summary>
        /// 调度率统计明细
        /// </summary>
        /// <param name="dispatchDate_begin">发货开始日期</param>
        /// <param name="dispatchDate_end">发货结束日期</param>
        /// <param name="userid">录入员</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页显示记录</param>
        /// <returns>列表</returns>
        public ActionResult GetDispatchRateList(string dispatchDate_begin, string dispatchDate_end, string userid, int page, int pageSize)
        {
            DataTablesReturn returnModel = new DataTablesReturn();
            try
            {
                int total = 0;
                Query_DispathBillSet querySet = new Query_DispathBillSet();
                querySet.dispatchDate_begin = dispatchDate_begin;	//= #调度日期从#
                querySet.dispatchDate_end = dispatchDate_end;	//= #调度日期到#
                querySet.userid = userid;	//= #录入员#
                // Unlike GetDispatchRate, page and pageSize go through unchanged, with no clamping
                // of a negative pageSize.
                DataTable dt = DBOpener.GetDispatchRate(BaseWEBEditionName.GetInstance(Editionid), page, pageSize, ref total, querySet, LoginIntactName);
                // The table and total are combined by DBOpener.GetJsonString rather than placed in
                // the DataTablesReturn model.
                return Content(JsonConvert.SerializeObject(DBOpener.GetJsonString(dt, total)));
            }
            catch (Exception ex)
            {
                // Errors still come back in the DataTablesReturn shape, even though the success
                // path does not use it.
                returnModel.error = DBOpener.GetFromException(ex);
                return Content(JsonConvert.SerializeObject(returnModel));
            }
        }
        #endregion

        #region 配载开单时捆绑类型
        /// <summary>
        /// 配载开单时捆绑类型
        /// </summary>
        /// <returns></returns>
        public ActionResult GetBelratorCarLoadSourceBillType()
        {
            // A true result from CheckLogin sends the user to the login page before any query
            // runs.
            if (Common.CheckLogin(UserID))
            {
                return RedirectToAction("V_login", "Login");
            }
            try
            {
                // The first table of the query result is converted to JSON text by
                // DataTableToJsonWithStartTime and returned as plain content.
                return Content(DataToJson.DataTableToJsonWithStartTime(new DbHelperSQL(Editionid, LoginIntactName).Query(@"1=0").Tables[0]));
            }
            catch (Exception e)
            {
                // Exceptions return the message text alone, not a JSON object.
                return Content(DBOpener.GetFromException(e));
            }
        }
        #endregion
        #region 更新配载开单时捆绑类型
        /// <summary>
        /// 更新配载开单时捆绑类型
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateCarLoadSourceBillType()
        {
            if (Common.CheckLogin(UserID))
            {
                return RedirectToAction("V_login", "Login");
            }
            try
            {
                DbHelperSQL dbsql = new DbHelperSQL(Editionid, LoginIntactName);
                // Each form value missing from the request is sent as DBNull, so the procedure
                // receives SQL NULL rather than an empty string.
                SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@TableName", (object)Request.Form["TableName"] ?? DBNull.Value),
                new SqlParameter("@connectName", (object)Request.Form["connectName"] ?? DBNull.Value),//连接数据库
                new SqlParameter("@ExactSQL", (object)Request.Form["ExactSQL"] ?? DBNull.Value)
                };
                // Success is judged by the affected-row count: any count above 0 reports success,
                // and 0 or less reports failure.
                if (dbsql.ExecuteSql("exec sp_DatasTrans_WebLoginBase @TableName=@TableName,@connectName=@connectName,@ExactSQL=@ExactSQL", parameters) > 0)
                {
                    return Content("--配载开单时捆绑类型更新成功.");
                }
                else
                {
                    return Content("--配载开单时捆绑类型更新失败.");
                }
            }
            catch (Exception e)
            {
                return Content(DBOpener.GetFromException(e));
            }
        }
        #endregion
        #region 捆载开单
        /// <summary>
        /// 捆载开单
        /// </summary>
        /// <param name="begindate">开单时间从</param>
        /// <param name="enddate">开单时间到</param>
        /// <param name="billcode">捆绑编号</param>
        /// <param name="btypeid">运单货主</param>
        /// <param name="etypeid">录入员</param>
        /// <param name="ktypeid">司机</param>
        /// <param name="lodeid">运单类型</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页显示记录</param>
        /// <param name="state">状态</param>
        /// <param name="stypeid">客户名称</param>
        /// <returns></returns>
        public String GetCarLoadSourceBillLoading(string begindate, string enddate, string billcode, string btypeid, string etypeid, string ktypeid, string lodeid, int page, int pageSize, string state, string stypeid)
        {
            ResponseData returnModel = new ResponseData();
            if (Common.CheckLogin(UserID))
            {
                // The redirect result is not returned; because this action returns a string, the
                // client receives the JSON timeout error below instead.
                RedirectToAction("V_login", "Login");
                returnModel.state = StateCode.ERROR;
                returnModel.message = Resources.Lang.登录超时;
                return JsonConvert.SerializeObject(returnModel);
            }
            try
            {
                int total = 0;
                // The current user's ID is passed to the query alongside the filters.
                string operatorID = GetLoginUserID; //当前登录用户ID
                Query_CarLoadSourceBillLoading querySet = new Query_CarLoadSourceBillLoading();
                querySet.begindate = begindate;
                querySet.enddate = enddate;
                querySet.billcode = billcode;
                querySet.etypeid = etypeid;
                querySet.ktypeid = ktypeid;
                querySet.stypeid = stypeid;
                querySet.btypeid = btypeid;
                querySet.lodeid = lodeid;
                querySet.state = state;

                // The page number becomes a zero-based offset, so page 3 with pageSize 20 gives (3
                // - 1) * 20 = 40, and rows 41 to 60 are requested.
                DataTable dt = DBOpener.GetCarLoadSourceBillLoading(BaseWEBEditionName.GetInstance(Editionid), querySet, (page - 1) * pageSize, pageSize, ref total, LoginIntactName, operatorID);

                returnModel.contextData = dt;
                // draw carries the total match count here, not a request counter.
                returnModel.draw = total;
                returnModel.state = StateCode.SUCCESS;
                return JsonConvert.SerializeObject(returnModel);
            }
            catch (Exception e)
            {
                // On failure contextData stays null and message holds the exception text.
                returnModel.state = StateCode.ERROR;
                returnModel.message = DBOpener.GetFromException(e);
                return JsonConvert.SerializeObject(returnModel);
            }
        }
        #endregion

        #region 根据捆绑编号查询运输合同
        /// <summary>
        /// 根据捆绑编号查询运输合同
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public String GetBelratorCarLoadBillBody(string billid)
        {
            ResponseData returnModel = new ResponseData();
            if (Common.CheckLogin(UserID))
            {
                // As in GetCarLoadSourceBillLoading, the client gets the timeout JSON rather than
                // the redirect.
                RedirectToAction("V_login", "Login");
                returnModel.state = StateCode.ERROR;
                returnModel.message = Resources.Lang.登录超时;
                return JsonConvert.SerializeObject(returnModel);
            }
            try
            {
                // billid is passed on unchanged, with no empty check here.
                DataTable dt = DBOpener.GetBelratorCarLoadBillBody(BaseWEBEditionName.GetInstance(Editionid), billid, LoginIntactName);
                returnModel.contextData = dt;
                returnModel.state = StateCode.SUCCESS;
                return JsonConvert.SerializeObject(returnModel);
            }
            catch (Exception e)
            {
                returnModel.state = StateCode.ERROR;
                returnModel.message = DBOpener.GetFromException(e);
                return JsonConvert.SerializeObject(returnModel);
            }
        }
        #endregion

    }
}
