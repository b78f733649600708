/*
 * Exposes dispatch endpoints that query the login area's database and return a WebResResult
 * serialized with ToJson. Each endpoint opens a DbContext keyed by ConnStr and the login area
 * code. On an exception, each one passes the message to FromErrorLog and returns a fallback
 * payload. Car-load completion has two steps: JudgeCompleteDispatchCarLoadEligibility returns any
 * conflicting rows, and if there are none it hands the same model to
 * TransitCompleteDispatchCarLoad. CompleteDispatchCarLoad reads the selected dispatch rows and
 * submits one security bill per row. The remaining endpoints report the dispatch mode and the
 * dispatch service state for the area.
 */
using Model;
using System;
using System.Data;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using static Model.Web_Query;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 获取停派车原因列表
        /// </summary>
        public string GetStopDispatchReasonList()
        {
            WebResResult resResult = new WebResResult();
            resResult.isSuccess = true;

            try
            {
                // The context is scoped to the login area code, and the using block disposes it as
                // the return leaves the block.
                using (var context = new DbContext(ConnStr, this.LoginAreaCode()))
                {
                    string sql = string.Format(Resource.wltSqlServer.wltDispatchDal);
                    // The reader result goes back to the caller unchanged as dataList.
                    resResult.dataList = context.ExecuteReader(sql, null);
                    resResult.isSuccess = true;
                    return ToJson(resResult);
                }
            }
            catch (Exception ex)
            {
                resResult.FromErrorLog(ex.Message);
                resResult.dataList = Resource.wltSqlServer.wltDispatchDal;
                return ToJson(resResult);
            }
        }

        /// <summary>
        /// 获取可派车判断
        /// </summary>
        public string GetCarListForDispatch()
        {
            WebResResult resResult = new WebResResult();
            resResult.isSuccess = true;

            try
            {
                using (var context = new DbContext(ConnStr, this.LoginAreaCode()))
                {
                    string sql = string.Format(Resource.wltSqlServer.wltDispatchDal);
                    // The rows are returned as they are; this endpoint applies no filtering or
                    // judgement of its own.
                    var orders = context.ExecuteReader(sql, null);

                    resResult.isSuccess = true;
                    resResult.dataList = orders;
                    return ToJson(resResult);
                }
            }
            catch (Exception ex)
            {
                resResult.FromErrorLog(ex.Message);
                resResult.dataList = Resource.wltSqlServer.wltDispatchDal;
                return ToJson(resResult);
            }
        }

        /// <summary>
        /// 进车完成  选择通知单判断
        /// </summary>
        public string JudgeCompleteDispatchCarLoadEligibility(CompleteDispatchCarLoadModel data)
        {
            WebResResult resResult = new WebResResult();
            resResult.isSuccess = true;
            try
            {
                using (var context = new DbContext(ConnStr, this.LoginAreaCode()))
                {
                    // When DispatchIds is null, only the base query text runs. Otherwise a second
                    // fragment plus the raw ids text is appended, so the check is limited to the
                    // chosen notices.
                    var sql = Resource.wltSqlServer.wltDispatchDal + (data.DispatchIds != null ? Resource.wltSqlServer.wltDispatchDal + data.DispatchIds : "");
                    var orders = context.ExecuteReader(sql, null);
                    // Any returned row blocks completion: isSuccess becomes false and the rows go
                    // back so the caller can see which notices conflict.
                    if (orders.Rows.Count > 0)
                    {
                        resResult.isSuccess = false;
                        resResult.dataList = orders;
                        return ToJson(resResult);
                    }
                    // With no conflicts, the model is passed on unchanged and that call's JSON
                    // becomes this response. The context is still open while the call runs.
                    return this.TransitCompleteDispatchCarLoad(data);
                }

            }
            catch (Exception ex)
            {
                resResult.FromErrorLog(ex.Message);
                resResult.dataList = "定车装车完成失败";
                return ToJson(resResult);
            }
        }

        /// <summary>
        /// 进车完成
        /// </summary>
        public string CompleteDispatchCarLoad(CompleteDispatchCarLoadModel data)
        {
            WebResResult resResult = new WebResResult();
            resResult.isSuccess = true;

            try
            {
                using (var context = new DbContext(ConnStr, this.LoginAreaCode()))
                {
                    // DispatchIds is appended without a null check here; a null concatenates as an
                    // empty string.
                    string sql = Resource.wltSqlServer.wltDispatchDal + (Resource.wltSqlServer.wltDispatchDal + data.DispatchIds);
                    var orders = context.ExecuteReader(sql, null);
                    // result starts at 1 and gains 1 per rejected submission, so any value above 1
                    // means a failure. For example, three rows with one rejected end at 2.
                    int result = 1;

                    BLL.Interface.SubmitBill submitBill = new BLL.Interface.SubmitBill();
                    // One bill instance is reused. Bill01 and Bill02 are set once, and every other
                    // field is overwritten for each row.
                    Model.JsonClass.DispatchBill securityBill = new Model.JsonClass.DispatchBill();

                    securityBill.Bill01 = this.LoginOrgID();
                    securityBill.Bill02 = this.LoginAreaCode();

                    foreach (DataRow item in orders.Rows)
                    {
                        // Bill03 and Bill04 both take the plate column of the current row.
                        securityBill.Bill03 = item["$CarHphm"].ToString();
                        securityBill.Bill04 = item["$CarHphm"].ToString();
                        securityBill.Bill05 = "";
                        securityBill.Bill06 = "完成定车号";
                        securityBill.Bill07 = item["$DispatchContractNo"].ToString();
                        securityBill.Bill08 = item["$DispatchPurchaseContractNo"].ToString();
                        securityBill.Bill09 = item["$DispatchColumn09"].ToString();
                        securityBill.Bill10 = item["$DispatchColumn10"].ToString();
                        securityBill.Bill11 = item["$DispatchColumn11"].ToString();
                        securityBill.Bill12 = item["$DispatchLineNo"].ToString();
                        securityBill.Bill13 = "";
                        securityBill.Bill14 = "";
                        securityBill.Bill15 = "";
                        securityBill.Bill16 = "1";
                        securityBill.Bill17 = LoginIP();
                        securityBill.Bill18 = "";
                        securityBill.Bill19 = item["$DispatchColumn19"].ToString();
                        securityBill.Bill20 = string.Empty;
                        securityBill.Bill21 = LoginProID();
                        // The submit result is serialized and read back as a ReturnList. Any
                        // success value other than "1" counts as a rejection, and later rows are
                        // still submitted.
                        var rullMessage = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.ReturnList>(ToJson(submitBill.SubmitSecurityInfo(securityBill)));
                        if (rullMessage.success != "1")
                        {
                            result += 1;
                        }
                    }
                    // Success requires every row to be accepted. With no rows at all, result stays
                    // 1 and the success message is returned.
                    if (result > 1)
                    {
                        resResult.isSuccess = false;
                        resResult.dataList = "定车装车完成反写安检单失败";
                        return ToJson(resResult);
                    }
                    resResult.isSuccess = true;
                    resResult.dataList = "定车装车完成成功";
                    return ToJson(resResult);
                }

            }
            catch (Exception ex)
            {
                resResult.FromErrorLog(ex.Message);
                resResult.dataList = "定车装车完成失败";
                return ToJson(resResult);
            }
        }

        /// <summary>
        /// 获取派车模式（普通派车和三方物流派车）
        /// </summary>
        public string GetDispatchMode()
        {
            WebResResult resResult = new WebResResult();
            resResult.isSuccess = true;

            try
            {
                // The value comes from GetWLTHPin for the login area, using a WltVehCard built for
                // the login organisation, and is returned as-is.
                var falg = new BLL.WltVehCard(this.LoginOrgID()).GetWLTHPin(this.LoginAreaCode());
                resResult.isSuccess = true;
                resResult.dataList = falg;
                return ToJson(resResult);
            }
            catch (Exception ex)
            {
                resResult.FromErrorLog(ex.Message);
                resResult.dataList = "派车模式获取失败";
                return ToJson(resResult);
            }
        }

        /// <summary>
        /// 派车服务开启状态
        /// </summary>
        public string GetDispatchBillMode()
        {
            WebResResult resResult = new WebResResult();
            resResult.isSuccess = true;

            try
            {
                // On failure, dataList is set to an empty string instead of a message.
                resResult.dataList = Editions.Phone().GetDispatchBillMode(this.LoginAreaCode());
                resResult.isSuccess = true;
                return ToJson(resResult);
            }
            catch (Exception ex)
            {
                resResult.FromErrorLog(ex.Message);
                resResult.dataList = "";
                return ToJson(resResult);
            }
        }
    }
}
