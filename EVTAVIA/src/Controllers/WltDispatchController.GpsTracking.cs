/*
 * Serves GPS tracking and dispatch lookups for the controller. BoolExistimei, GetTracking and
 * GetHistoryTrack each build a GraspPayData parameter set: a fixed tableid, a stime from
 * CommFunc.GetTimeStamp, an empty sign, and a JSON payload as contranno. They post it through
 * CommFunc.HttpPostMethodService under a service code and map the deserialized ResultMsg onto a
 * WebResResult. GetCarSelect reads vehicles from the current user's organisation database, and
 * GetCarDispatchFinishBillList delegates to a phone interface chosen by catalog. Every action
 * except ConvertTimestamp returns the WebResResult serialized as JSON, with exceptions inside the
 * try blocks reported through Msg.
 */
using BLL;
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using Model.JsonClass;
using System;
using System.Data;
using WLT_PAY;
using System.Web;
using System.Linq;


namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {

        /// <summary>
        /// 判断预引车是否在跟踪中
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string BoolExistimei(GetTrackingModel model)
        {
            WebResResult ret = new WebResResult();
            ret.Catalog = Enums.WebApiReturnCatalog.成功;
            try
            {
                DateTime p_time;
                // The string returned by GetTimeStamp is what the service receives as stime.
                string p_key = CommFunc.GetTimeStamp(120, out p_time);
                // The whole request model, serialized to JSON, is sent unchanged as the contranno
                // payload.
                string buss = CommFunc.JsonSerialize(model);
                //添加GPS查询记录
                GraspPayData data = new GraspPayData();
                data.Add("tableid", "beidouyimin");
                data.Add("stime", p_key);
                data.Add("sign", "");
                data.Add("contranno", buss);
                string result = CommFunc.HttpPostMethodService("100014", data);
                ResultMsg res = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(result);
                // Only code "0" counts as success. A desc of "12" keeps the success Catalog from
                // the start but puts the request text in DataSource and desc in Msg, and any other
                // reply sets 失败. Unlike GetTracking, payData is never copied, so the caller learns
                // only the outcome.
                if (res.code == "0")
                {
                    ret.Catalog = Enums.WebApiReturnCatalog.成功;
                }
                else if (res.desc == "12")
                {
                    ret.DataSource = "使用接口异常，发送的参数为：" + model.ToString() + ";";
                    ret.Msg = res.desc;
                }
                else
                {
                    ret.Catalog = Enums.WebApiReturnCatalog.失败;
                }
                return CommFunc.JsonSerialize(ret);
            }
            catch (Exception ae)
            {
                ret.Catalog = Enums.WebApiReturnCatalog.失败;
                ret.Msg = FormatException(ae);
                // On an exception the request model's ToString text is returned in DataSource
                // alongside the formatted exception.
                ret.DataSource = "使用接口异常，发送的参数为：" + model.ToString() + ";";
                return CommFunc.JsonSerialize(ret);
            }
        }



        /// <summary>
        /// GPS历史轨迹
        /// </summary>
        /// <param name="data">GPS历史轨迹传出的参数</param>
        /// <returns></returns>
        public string GetHistoryTrack(GetHistoryTrackModel data)
        {
            WebResResult ret = new WebResResult();
            ret.Catalog = Enums.WebApiReturnCatalog.成功;
            try
            {
                GPSGetHistoryModel hisModel = new GPSGetHistoryModel();
                hisModel.CarNo = data.CarNo;
                // isGetAddress is always true for history queries from this action.
                hisModel.isGetAddress = true;
                if (data.Fromdate.IsExist())
                {
                    // The date is converted to whole seconds since 1970-01-01, with fractions
                    // truncated by the int cast, and then 28800 seconds are added. For example,
                    // Fromdate 1970-01-02 00:00:00 gives 86400 + 28800 = 115200. BeginTime stays
                    // unset when Fromdate is absent.
                    hisModel.BeginTime = (((int)(data.Fromdate.ToDate() - Convert.ToDateTime("1970-01-01 00:00:00")).TotalSeconds) + 8 * 60 * 60).ToString();
                }
                if (data.Todate.IsExist())
                {
                    hisModel.EndTime = (((int)(data.Todate.ToDate() - Convert.ToDateTime("1970-01-01 00:00:00")).TotalSeconds) + 8 * 60 * 60).ToString();
                }
                else
                {
                    // With no Todate, EndTime is set to the current time using the same
                    // arithmetic as the Fromdate and Todate values above.
                    hisModel.EndTime = (((int)(DateTime.Now - Convert.ToDateTime("1970-01-01 00:00:00")).TotalSeconds) + 8 * 60 * 60).ToString();
                }
                // Unlike the tracking methods, the payload here is the GPSGetHistoryModel built
                // above, not the incoming request.
                string buss = CommFunc.JsonSerialize(hisModel);
                //添加GPS查询记录
                GraspPayData paramsPay = new GraspPayData();
                paramsPay.Add("tableid", "beidouyimin");
                DateTime p_time;
                paramsPay.Add("stime", CommFunc.GetTimeStamp(120, out p_time));
                paramsPay.Add("sign", "");
                paramsPay.Add("contranno", buss);
                // History uses service code 100012, while BoolExistimei and GetTracking use
                // 100014.
                string result = CommFunc.HttpPostMethodService("100012", paramsPay);
                ResultMsg resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(result);
                if (resultModel.code == "0")//成功
                {
                    ret.Catalog = Enums.WebApiReturnCatalog.成功;
                    // On success the service's payData is passed through as DataSource without
                    // reshaping.
                    ret.DataSource = resultModel.payData;
                    return CommFunc.JsonSerialize(ret);
                }
                else
                {
                    ret.Msg = resultModel.desc;
                    // On failure and on exception, DataSource is an empty DataTable rather than
                    // null.
                    ret.DataSource = new DataTable();
                    return CommFunc.JsonSerialize(ret);
                }
            }
            catch (Exception ae)
            {
                ret.Msg = FormatException(ae);
                ret.DataSource = new DataTable();
                return CommFunc.JsonSerialize(ret);
            }
        }

        /// <summary>  
        /// C#格式时间转为时间戳（秒）  
        /// </summary>  
        /// <param name="time">C#格式时间</param>  
        /// <returns>时间戳</returns>  
        public static string ConvertTimestamp(DateTime time)
        {
            double intResult = 0;
            // The epoch is converted with the machine's current time zone, so the difference is
            // measured from that converted value rather than from a plain 1970-01-01.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            System.TimeSpan ts = time - startTime;
            intResult = ts.TotalSeconds;
            // Math.Round with no mode rounds halves to even. If the converted epoch equals
            // 1970-01-01, a time of 00:00:02.5 gives 2.5 seconds and returns "2", and 00:00:03.5
            // returns "4".
            double res = Math.Round(intResult, 0);
            return res.ToString();
        }


        /// <summary>
        /// 预约车辆的选择
        /// </summary>
        /// <returns></returns>
        public string GetCarSelect()
        {

            WebResResult ret = new WebResResult();
            ret.Catalog = Enums.WebApiReturnCatalog.成功;
            try
            {
                // The connection comes from the current user's organisation DataSource, and the
                // using block disposes the context once the result is built.
                using (DbContext context = new DbContext(this.CurrentUserInfo.OrgUserInfo.DataSource))
                {
                    // Only enabled rows are read, capped at 100 by TOP.
                    string sqlSelect = string.Format("select top 100 Id,DispatchCarNo,CarLoad,CarInspectorName,InspectorLocalPhone from View_WLT_CarEntranceRecord where IsEnable=1");
                    DataTable dt = context.ExecuteDataTable(sqlSelect, null, null, null, CommandType.Text);
                    ret.Catalog = Enums.WebApiReturnCatalog.成功;
                    ret.DataSource = dt;
                    return CommFunc.JsonSerialize(ret);
                }
            }
            catch (Exception ae)
            {
                ret.Msg = FormatException(ae);
                ret.DataSource = new DataTable();
                return CommFunc.JsonSerialize(ret);
            }
        }

        /// <summary>
        /// 调度终端后台——对应页面：TransitManage
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public string GetCarDispatchFinishBillList(CarDispatchFinishBillListModel Model)
        {
            WebResResult ret = new WebResResult();
            // This check and the assignments below run outside the try block, so anything they
            // throw is not turned into a JSON reply.
            Model.Catalog.AssertNotNullOrEmpty();
            Model.UserData = this.CurrentUserInfo;
            Model.OrgUserInfo = this.CurrentUserInfo.OrgUserInfo;
            // Before the call, the model is filled with the current user, the user's organisation
            // and its HostRoot, so the phone interface reads caller context from the model.
            Model.HostInfo = this.CurrentUserInfo.OrgUserInfo.HostRoot;
            try
            {
                ret.Catalog = Enums.WebApiReturnCatalog.成功;
                // The factory picks the phone interface implementation by Model.Catalog, and that
                // implementation produces the bill list placed in DataSource.
                BasePhoneInterface pi = _factory.GetPhoneInterface(Model.Catalog);
                ret.DataSource = pi.GetCarDispatchFinishBillList(Model);
                return CommFunc.JsonSerialize(ret);
            }
            catch (Exception ae)
            {
                ret.Msg = FormatException(ae);
                ret.DataSource = new DataTable();
                return CommFunc.JsonSerialize(ret);
            }
        }

        /// <summary>
        /// GPS轨迹 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GetTracking(GetTrackingModel model)
        {
            WebResResult x = new WebResResult();
            x.Catalog = Enums.WebApiReturnCatalog.成功;
            try
            {
                DateTime p_time;
                string p_key = CommFunc.GetTimeStamp(120, out p_time);
                // Same request as BoolExistimei, posted to service 100014 with the serialized
                // GetTrackingModel.
                string buss = CommFunc.JsonSerialize(model);
                //添加GPS查询记录
                GraspPayData paramsPay = new GraspPayData();
                paramsPay.Add("tableid", "beidouyimin");
                paramsPay.Add("stime", p_key);
                paramsPay.Add("sign", "");
                paramsPay.Add("contranno", buss);
                string result = CommFunc.HttpPostMethodService("100014", paramsPay);
                ResultMsg resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(result);
                if (resultModel.code == "0")//成功
                {
                    // Unlike BoolExistimei, the tracking data in payData is returned to the caller
                    // on success.
                    x.DataSource = resultModel.payData;
                    x.Catalog = Enums.WebApiReturnCatalog.成功;
                }
                else if (resultModel.desc == "12")
                {
                    // As in BoolExistimei, desc "12" leaves Catalog at its initial success value
                    // and returns the request text with desc in Msg.
                    x.DataSource = "使用接口异常，发送的参数为：" + model.ToString() + ";";
                    x.Msg = resultModel.desc;
                }
                else
                {
                    x.Catalog = Enums.WebApiReturnCatalog.失败;
                }
                return CommFunc.JsonSerialize(x);
            }
            catch (Exception ae)
            {
                x.Catalog = Enums.WebApiReturnCatalog.失败;
                x.Msg = FormatException(ae);
                x.DataSource = "使用接口异常，发送的参数为：" + model.ToString() + ";";
                return CommFunc.JsonSerialize(x);
            }

        }
    }
}
