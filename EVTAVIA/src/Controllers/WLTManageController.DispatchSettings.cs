/*
 * Serves dispatch settings to the client. Most readers run a named query through DbHelperSQL and
 * return the first table as JSON via getJson. The writers build SQL text with single quotes
 * doubled and run it in one transaction through ExecuteSqlTran. Methods that use the current
 * user's dispatch state ask BLLSess.IDispatchSess for the user code and dispose curContext in a
 * finally block. Results go back as JSON, plain marker strings or RemoteResult payloads, and where
 * exceptions are caught their full text is returned instead of being rethrown.
 */
using System;
using DBUtility;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取派发(拿起获取派发信息)
        /// </summary>
        /// <returns></returns>
        public string GetDispatchGraspField()
        {
            // Only the first table of the result is returned, and the query name is passed as it
            // stands.
            string sql = "DispatchManage.DispatchOpeator.GetDispatchGraspField";
            var dt = DbHelperSQL.Query(sql).Tables[0];
            return base.getJson(dt);
        }

        /// <summary>
        /// 获取派发(拿起写单)获取派发信息
        /// </summary>
        /// <returns></returns>
        public string GetDispatchWriteGraspBillField()
        {
            // The user code is read first so that the query is filtered to the current dispatch
            // user through the anonymous UserCode parameter.
            string userCode = this.BLLSess.IDispatchSess.GetCurUserCode();
            DBUtility.DbContext context = curContext;

            try
            {
                var param = new { UserCode = userCode };
                string sql = "DispatchManage.DispatchOpeator.GetDispatchWriteGraspBillField";
                DataTable dt = context.SqlDataAdapter(sql, param, null, null, CommandType.Text);
                return this.getJson(dt);
            }
            finally
            {
                // Disposal in finally releases curContext even when SqlDataAdapter throws. The
                // exception still propagates, because this method has no catch.
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }

        public string SetDataFileName(string dataField, string graspField, string graspFieldName, string billType)
        {
            string ret = "";
            try
            {
                string sql = "DispatchManage.DispatchOpeator.SetDataFileName";
                // Arguments are quote-doubled and null becomes empty text. They fill {0} to {3} in
                // the order graspField, graspFieldName, billType, dataField, which differs from
                // this method's parameter order.
                object[] parms = new object[] { (graspField ?? "").Replace("'", "''"), (graspFieldName ?? "").Replace("'", "''"), (billType ?? "").Replace("'", "''"), (dataField ?? "").Replace("'", "''") };
                ret = string.Format(sql, parms);
                // The formatted text runs as one transaction. More than zero affected rows returns
                // the success marker and anything else returns the fail marker; an exception
                // returns its full text instead.
                if (new DbHelperSQL().ExecuteSqlTran(ret) > 0)
                {
                    return "SetDataFileNameSucess";
                }
                else
                {
                    return "SetDataFileNameFail";
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// 获取派发(拿起获取派发信息)
        /// </summary>
        /// <returns></returns>
        public string GetVolumeAndWeightGraspField()
        {
            string sql = "DispatchManage.DispatchOpeator.GetVolumeAndWeightGraspField";
            var dt = DbHelperSQL.Query(sql).Tables[0];
            return base.getJson(dt);
        }

        /// <summary>
        /// 获取派发开单工作流
        /// </summary>
        /// <returns></returns>
        public string GetDispatchModeWorkflow()
        {
            string sql = "DispatchManage.DispatchOpeator.GetDispatchModeWorkflow";
            var dt = DbHelperSQL.Query(sql).Tables[0];
            return base.getJson(dt);
        }

        /// <summary>
        /// 判断该用户是否有未完成的派发单
        /// </summary>
        /// <returns></returns>
        public string JudgeHaveUnComDispatchBill()
        {
            // ret_code starts at 0, meaning no open bill, and becomes -1 with a message only when
            // ExistUnComDispatchBill reports one for the current user code. An exception leaves
            // ret_code as it was and puts its text in msg.
            WebResResult result = new WebResResult();
            DataTable dt = new DataTable();
            result.ret_code = 0;
            try
            {
                DBUtility.DbContext context = curContext;
                try
                {
                    string userCode = this.BLLSess.IDispatchSess.GetCurUserCode();
                    bool isExistLog = this.BLLSess.IDispatchSess.ExistUnComDispatchBill(userCode);
                    if (isExistLog)
                    {
                        result.ret_code = -1;
                        result.msg = "你有未完成的已开单派发单";
                    }
                }
                finally
                {
                    if (context != null)
                    {
                        context.Dispose();
                    }
                }
                return this.getJson(result);
            }
            catch (Exception ex)
            {
                result.msg = ex.ToString();
                return this.getJson(result);
            }
        }

        /// <summary>
        /// 设置配送员视图
        /// </summary>
        /// <returns></returns>
        public ActionResult SetDeliveryUser()
        {
            return View();
        }

        /// <summary>
        /// 获取配送员
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetDeliveryUser(string selType, string nameORcode, int pagesize, int page)
        {
            int totalCount = 0;
            // totalCount comes back through ref, while ds holds the rows for the requested page
            // and pagesize.
            var ds = Editions.Web().GetDeliveryUser(selType, nameORcode, pagesize, page, ref totalCount, DbName);

            AjaxTableResult<object> ret = new AjaxTableResult<object>();
            ret.data = ds;
            // Success is true only for a non-null table with rows, so an empty page reports false
            // even when totalCount is above zero.
            ret.success = ds != null && ds.Rows.Count > 0;
            ret.recordsTotal = totalCount;
            // extension is set to the JSON of ret itself, serialized while extension is still
            // null, and only that string is sent back.
            ret.extension = getJson(ret);
            return RemoteResult(ret.extension);
        }

        public ActionResult UpdateDeliveryUser()
        {
            try
            {
                StreamReader sr = new StreamReader(Request.InputStream);
                String request = sr.ReadToEnd();
                // The body must be a JSON object with DeliveryUserNameOrCode and a rows array
                // whose items carry BillCode. A body that is not an object fails the cast and
                // reaches the catch.
                var obj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(request);
                var deliveryUser = Convert.ToString(obj["DeliveryUserNameOrCode"]);
                var sqlHead = "UPDATE DispatchApply SET DeliveryUser = N";
                StringBuilder sbSql = new StringBuilder();
                foreach (var item in obj["rows"])
                {
                    // A GetInt result above zero for the bill code selects the free-mode
                    // statement, which overwrites DeliveryUser unconditionally. Otherwise route
                    // mode assigns only a bill whose DeliveryUser is still empty, then copies name
                    // and phone from the Customer row with that code and the same StoreId.
                    if (this.BLLSess.IDispatchSess.GetInt(Convert.ToString(item["BillCode"])) > 0)
                    {
                        //当前派发模式为派发开单自由模式

                        var sqlItem = sqlHead + "'" + deliveryUser.Replace("'", "''") + "' , PushActualPickTime = '" + TimeHelper.GetServerTime().ToString() + "' WHERE BillCode = '" + Convert.ToString(item["BillCode"]).Replace("'", "''") + "';";
                        sbSql.Append(sqlItem);
                    }
                    else
                    {
                        //当前派发模式为市场路线模式

                        var sqlItem = sqlHead + "'" + deliveryUser.Replace("'", "''") + "' , PushActualPickTime = '" + TimeHelper.GetServerTime().ToString() + "' WHERE BillCode = '" + Convert.ToString(item["BillCode"]).Replace("'", "''") + "' AND DeliveryUser = ''; UPDATE DispatchApply SET DeliveryUserName = (SELECT Name FROM Customer WHERE Code = DispatchApply.DeliveryUser AND StoreId = DispatchApply.StoreId) , DeliveryUserContactTel = (SELECT Tel FROM Customer WHERE Code = DispatchApply.DeliveryUser AND StoreId = DispatchApply.StoreId) WHERE BillCode = '" + Convert.ToString(item["BillCode"]).Replace("'", "''") + "';";
                        sbSql.Append(sqlItem);
                    }
                }
                // All per-bill statements run as one batch in a single transaction, and any number
                // of affected rows above zero counts as success.
                if (new DbHelperSQL().ExecuteSqlTran(sbSql.ToString()) > 0)
                {
                    return RemoteResult(getRetMsg(GlobalString.Success));
                }
                else
                {
                    return RemoteResult(getRetMsg(GlobalString.UpdateFail));
                }
            }
            catch (Exception ex)
            {
                return RemoteResult(ex.ToString());
            }
        }

        /// <summary>
        /// 获取派发开单方式的IconType
        /// </summary>
        /// <returns></returns>
        public string GetDispatchBillMode()
        {
            string iconType = "";
            // Only the first row's IconType is used, and no rows gives an empty string.
            var dt = DbHelperSQL.Query("DispatchManage.DispatchOpeator.GetDispatchModelByDispatchMode").Tables[0];
            if (dt.Rows.Count > 0)
            {
                iconType = Convert.ToString(dt.Rows[0]["IconType"]);
            }
            return iconType;
        }

        /// <summary>
        /// 根据运单类型=>获取开单自定义字段
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetBillCustomFieldsByBillType(string type)
        {
            ResponseData secret = new ResponseData();
            try
            {
                // Both constants are 9. singleStep is passed to GetBillCustomFields, and
                // custIdentity is what the response reports in its singleStep field.
                int custIdentity = 9;
                int singleStep = 9;
                DataTable dt = this.BLLSess.IDispatchSess.GetBillCustomFields(type, singleStep);
                secret.data = dt;
                secret.singleStep = custIdentity;
                // succ is 0 on success, and -1 with the exception text in msg on failure.
                secret.succ = 0;
                return this.getJson(secret);
            }
            catch (Exception ex)
            {
                secret.succ = -1;
                secret.msg = ex.ToString();
                return this.getJson(secret);
            }
        }

        /// <summary>
        /// 根据运单类型=>获取所有抓单自定义字段
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetAllGraspFieldByBillType(string type)
        {
            ResponseData secret = new ResponseData();
            try
            {
                // Uses the same envelope as the bill custom fields call, with singleStep fixed at
                // 9 and no step passed to GetAllGraspField.
                int custIdentity = 9;
                DataTable dt = this.BLLSess.IDispatchSess.GetAllGraspField(type);
                secret.data = dt;
                secret.singleStep = custIdentity;
                secret.succ = 0;
                return this.getJson(secret);
            }
            catch (Exception ex)
            {
                secret.succ = -1;
                secret.msg = ex.ToString();
                return this.getJson(secret);
            }
        }
    }
}
