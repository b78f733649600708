/*
 * Checks whether dispatch bills may be completed and then completes them.
 * JudgeCompleteDispatchBillEligibility builds two strings from the items and passes both to the
 * SP_WLT_JUDGE_APPRAISE stored procedure. If any rows come back, it returns them as the result;
 * only an empty result goes on to CompleteDispatchBill. That method submits a type "5" bill per
 * item through WltSubmitBill and counts the submissions whose status is "success". Both methods
 * return a WebResResult serialized by JsonToStr.
 */
using DBUtility;
using static Model.Web_Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Http;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 判断调度单完成资格
        /// </summary>
        public string JudgeCompleteDispatchBillEligibility(List<CompleteDispatchBillModel> CheckData)
        {
            var webResResult = new WebResResult();
            // recode stays 1 unless the procedure returns rows, and the exception path also leaves
            // it at 1.
            webResResult.recode = 1;

            try
            {
                string param3 = "[";

                string param = "";
                foreach (CompleteDispatchBillModel str in CheckData)
                {
                    // Each item adds "1,waybill,location,satisfaction,dispatchNo|", so two items
                    // give "1,A,L1,1,D1|1,B,L2,0,D2|", and ";" is appended after the loop.
                    param = param + "1," + str.txtWaybillno + "," + str.txtLocationCode + "," + str.rdoSatisfaction + "," + str.txtDispatchBillNo + "|";

                    // The doubled braces become single braces in string.Format, so each item adds
                    // one JSON object followed by a comma.
                    param3 = param3 + string.Format(@"{{""station"":""1"",""orderno"":""" + str.txtWaybillno + @""",""code"":""" + str.txtLocationCode + @""",""type"":""" + str.rdoSatisfaction + @"""}},");
                }

                string param5 = param3.Trim();
                // The trailing comma is removed and "]" is appended; for an empty list param3
                // becomes "[]" and param becomes ";".
                string param6 = param5.TrimEnd(',');
                param3 = param6.TrimEnd(']') + "]";
                param = param + ";";

                DbContext dbContext = new DbContext(PubConstant.ConnectionString, GetCurUserCode());
                try
                {
                    // Single quotes in both strings are doubled so the values stay within the
                    // quoted T-SQL literals; the third argument is passed as null.
                    string sqlStr = string.Format("SP_WLT_JUDGE_APPRAISE '{0}','{1}',null", param3.Replace("'", "''"), param.Replace("'", "''"));
                    DataTable ds;
                    ds = dbContext.ExecuteDataTable(sqlStr, null, null, null, CommandType.Text);

                    // Any returned row blocks completion, and the rows themselves go back in btdt
                    // with recode 0.
                    if (ds.Rows.Count > 0)
                    {
                        webResResult.recode = 0;
                        webResResult.btdt = ds;
                        return JsonToStr(webResResult);
                    }
                    // This call runs while dbContext is still open; the finally block disposes it
                    // only after CompleteDispatchBill returns.
                    return CompleteDispatchBill(CheckData);
                }
                finally
                {
                    if (dbContext != null)
                        dbContext.Dispose();
                }
            }
            catch (Exception ex)
            {
                // rejson carries the exception message.
                webResResult.rejson = ex.Message;
                webResResult.btdt = "异常返回";
                return JsonToStr(webResResult);
            
            }
        }
        /// <summary>
        /// 完成调度单
        /// </summary>
        public string CompleteDispatchBill(List<CompleteDispatchBillModel> CheckData)
        {
            var webResResult = new WebResResult();
            webResResult.recode = 1;
            try
            {

                int iCount = 0;
                BLL.Interface.SubmitBill bll = new BLL.Interface.SubmitBill();
                // One model object is reused for every item, with each field reassigned on each
                // pass and unused fields set to empty strings.
                Model.JsonClass.DispatchBill model = new Model.JsonClass.DispatchBill();

                model.appid = GetAppid();
                model.userCode = GetCurUserCode();
                foreach (CompleteDispatchBillModel str in CheckData)
                {
                    model.lng = str.txtLng;
                    model.lat = str.txtLat;
                    model.precode = "";
                    model.type = "5";
                    model.usercode = str.txtUserNo;
                    model.code = str.txtLocationCode;
                    model.orderno = str.txtWaybillno;
                    model.authcode = str.txtAuthCode;
                    model.signer = str.txtSigner;
                    model.mysn = str.txtDispatchBillNo;
                    model.nextrg = "";
                    model.subacces = "";
                    model.lntcode = "";
                    // A fresh timestamp and backKey are generated for each submission.
                    model.time = BaseHash.TimeHelper.GetTimeStamp();
                    model.result = "success";
                    model.remark = "完成调度单";
                    model.photo = "";
                    model.uuid = string.Empty;
                    model.backKey = BaseHash.TimeHelper.GetBackKey();

                    // The BLL result is serialized and then deserialized into ReturnList just to
                    // read its status.
                    Model.JsonClass.ReturnList returnmod = JsonConvert.DeserializeObject<Model.JsonClass.ReturnList>(JsonToStr(bll.WltSubmitBill(model)));
                    if (returnmod.status == "success")
                    {
                        iCount++;
                    }

                }

                // Success needs at least one item with status "success", so partly failed batches
                // still report success, and an empty list reports failure with recode 0.
                if (iCount > 0)
                {
                    webResResult.btdt = "操作成功";
                    return JsonToStr(webResResult);
                }
                else
                {
                    webResResult.recode = 0;
                    webResResult.btdt = "操作失败";
                    return JsonToStr(webResResult);
                }
            }
            catch (Exception ex)
            {
                webResResult.rejson = ex.Message;
                webResResult.btdt = "异常返回";
                return JsonToStr(webResResult);
                
            }
        }
    }
}
