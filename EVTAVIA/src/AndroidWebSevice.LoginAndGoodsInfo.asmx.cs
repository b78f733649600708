/*
 * Handles login, password change, the cost report, push-device binding, product add and update,
 * the sales ranking, and two customer-record checks. Requests are deserialized with
 * DAL.JsonDserialize rather than Json.NET directly. Most methods then run the same guard on
 * signValue and pdaName before calling their BLL class. Results are wrapped by
 * ToolforBraretoFactory helpers (AlertMessageToJson, DataSourceToJson, ToastMessage), except
 * LogUpdatePwd, which passes the BLL string through. MyCustomerNetwork and MyCustomerCommunicate
 * return a plain bool.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using DAL;
using Model;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>
    ///AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 在线登录
        /// <summary>
        /// 在线登录
        /// </summary>
        [WebMethod(Description = "登录--在线验证")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Login(string BelratorValue)
        {
            //反序列化并且读出参数
            Model.JsonClass.LoginRootObject appclass = (Model.JsonClass.LoginRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.LoginRootObject)));
            // A request is rejected if JsonKeyAndValue(signValue) gives a non-empty string, or if
            // pdaName is empty, 20 or more characters long, or contains text flagged by
            // ContainsSpecialText. For example, a 19-character name can pass and a 20-character
            // one cannot. A rejected request gets a toast built from resource _70975.
            if (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 || ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return ToolforBraretoFactory.ToastMessage(Resources.md._70975);
            BLL.Interface.LoginIF Login = new BLL.Interface.LoginIF();
            // getOMSamp receives the name, password, phoneSendPoint and versionName, and reduces
            // the login to a single bool.
            bool result = Login.getOMSamp(appclass.pdaName, appclass.pdaPwd, appclass.phoneSendPoint, appclass.versionName);
            // result.ToString() sends "True" or "False" as text inside the alert JSON built from
            // the two resource strings.
            return ToolforBraretoFactory.AlertMessageToJson(Resources.md._71905, result.ToString(), Resources.md._71930);
        }
        #endregion

        #region 费用报表
        /// <summary>
        /// 费用报表
        /// </summary>
        [WebMethod(Description = "费用报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCostReport(string BelratorValue)
        {
            //反序列化并且读出参数
            Model.JsonClass.GetCostReportRootObject appclass = (Model.JsonClass.GetCostReportRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.GetCostReportRootObject)));
            // This is the same signValue and pdaName guard as in Login, split over three lines. A
            // rejected request returns the toast before any report work starts.
            if
            (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 ||
                ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return ToolforBraretoFactory.ToastMessage(Resources.md._70975);

            BLL.Interface.GetCostReport cr = new BLL.Interface.GetCostReport();
            // The whole request model goes to the BLL, and its result is converted to JSON by
            // DataSourceToJson.
            return ToolforBraretoFactory.DataSourceToJson(cr.getCostReport(appclass));
        }
        #endregion

        #region 推送绑定
        /// <summary>
        /// 推送绑定
        /// </summary>
        [WebMethod(Description = "推送设备绑定")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string Pigeon(string BelratorValue)
        {
            //反序列化并且读出参数
            Model.JsonClass.PigeonRootObject appclass = (Model.JsonClass.PigeonRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.PigeonRootObject)));
            // result stays false unless the add or update below runs, but the guard returns before
            // that can matter.
            bool result = false;
            if (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 || ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return ToolforBraretoFactory.ToastMessage(Resources.md._70975);

            Model.Pigeon Pigeon = new Model.Pigeon();
            Pigeon.IsDel = appclass.IsDel;
            Pigeon.pdatype = appclass.pdatype;
            Pigeon.PigeonDeclare = appclass.PigeonDeclare;
            Pigeon.PigeonProgress = appclass.PigeonProgress;
            Pigeon.ServiceAppend = appclass.ServiceAppend;
            Pigeon.ServiceRanking = appclass.ServiceRanking;
            Pigeon.Pigeon1 = appclass.Pigeon;
            // RegTime is set to the server's current time, formatted with the pattern held in
            // resource _28219, and is rewritten on every call, including updates.
            Pigeon.RegTime = DateTime.Now.ToString(Resources.md._28219);
            BLL.Interface.Pigeon PigeonBll = new BLL.Interface.Pigeon();
            // The binding works as an upsert keyed on pdaName. A count of 0 inserts a new row; any
            // other count updates the existing one.
            if (PigeonBll.GetCount(appclass.pdaName, Pigeon) == 0)
                result = PigeonBll.AddPigeon(appclass.pdaName, Pigeon);
            else
                result = PigeonBll.Update(appclass.pdaName, Pigeon);
            // The response has the same alert shape as Login, with the add or update result as
            // "True" or "False".
            return ToolforBraretoFactory.AlertMessageToJson(Resources.md._71905, result.ToString(), Resources.md._71930);
        }
        #endregion

        #region
        /// <summary>
        /// 新增商品信息
        /// </summary>
        [WebMethod(Description = "新增商品信息")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddPTypeInfo(string BelratorValue)
        {

            //反序列化并且读出参数
            Model.JsonClass.PTypeRootObject appclass = (Model.JsonClass.PTypeRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.PTypeRootObject)));
            // The request reaches InsertPTypeInfo without the signValue and pdaName guard that
            // UpdatePTypeInfo applies. Both methods take the same PTypeRootObject model.
            BLL.Interface.InsertPtype cr = new BLL.Interface.InsertPtype();
            return ToolforBraretoFactory.DataSourceToJson(cr.InsertPTypeInfo(appclass));
        }
        #endregion

        #region
        /// <summary>
        /// 修改商品信息
        /// </summary>
        [WebMethod(Description = "修改商品信息")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdatePTypeInfo(string BelratorValue)
        {

            //反序列化并且读出参数
            Model.JsonClass.PTypeRootObject appclass = (Model.JsonClass.PTypeRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.PTypeRootObject)));
            // The guard runs before the update, so a rejected name returns the toast and the
            // product is left unchanged.
            if
            (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 ||
                ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return ToolforBraretoFactory.ToastMessage(Resources.md._70975);
            BLL.Interface.InsertPtype cr = new BLL.Interface.InsertPtype();
            return ToolforBraretoFactory.DataSourceToJson(cr.UpdatePTypeInfo(appclass));
        }
        #endregion

        /// <summary>
        /// 销售排行榜
        /// </summary>
        [WebMethod(Description = "销售排行榜")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleTopDataList(string BelratorValue)
        {

            //反序列化并且读出参数
            Model.JsonClass.GetSaleTopDataListRootObject appclass = (Model.JsonClass.GetSaleTopDataListRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.GetSaleTopDataListRootObject)));
            // The sales ranking request goes to GetSaleInfo without the signValue and pdaName
            // guard.
            BLL.Interface.GetSaleInfo gs = new BLL.Interface.GetSaleInfo();
            return ToolforBraretoFactory.DataSourceToJson(gs.getSaleInfo(appclass));
        }


        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        [WebMethod(Description = "修改密码")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LogUpdatePwd(string BelratorValue)
        {
            //反序列化并且读出参数
            Model.JsonClass.LogUpdatePwdRootObject appclass = (Model.JsonClass.LogUpdatePwdRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.LogUpdatePwdRootObject)));
            if (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 || ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return ToolforBraretoFactory.ToastMessage(Resources.md._70975);
            BLL.Interface.LoginIF Login = new BLL.Interface.LoginIF();
            // Both new-password fields and Phone are passed to the BLL, so any match or format
            // check between them happens there.
            string result = Login.updatePwd(appclass.pdaName, appclass.pdaPwd, appclass.NewPwd, appclass.NewPwd1, appclass.Phone);
            // The BLL string is returned as it is, not wrapped by AlertMessageToJson or
            // DataSourceToJson as the other methods' results are.
            return result;
        }
        #endregion

        #region
        /// <summary>
        /// 我的客户网
        /// </summary>
        [WebMethod(Description = "我的客户网")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public bool MyCustomerNetwork(string BelratorValue)
        {
            //反序列化并且读出参数
            Model.JsonClass.MyCustomerNetworkRootObject appclass = (Model.JsonClass.MyCustomerNetworkRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.MyCustomerNetworkRootObject)));
            bool result = false;
            // A rejected request yields false, the same value as a request the BLL reports no rows
            // for. The client cannot tell the two apart.
            if (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 || ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return (result = false);

            Model.MyCustomerNetwork myCustomerNetwork = new Model.MyCustomerNetwork();
            myCustomerNetwork.zjlb = appclass.zjlb;
            myCustomerNetwork.fjlb = appclass.fjlb;
            myCustomerNetwork.fwname = appclass.fwname;
            myCustomerNetwork.ZJ = appclass.ZJ;
            myCustomerNetwork.fwlxr = appclass.fwlxr;
            myCustomerNetwork.fwtel = appclass.fwtel;
            myCustomerNetwork.wildemployment = appclass.wildemployment;
            myCustomerNetwork.Marrige = appclass.Marrige;
            myCustomerNetwork.Birthday = appclass.Birthday;
            myCustomerNetwork.Source = appclass.Source;
            myCustomerNetwork.Age = appclass.Age;
            myCustomerNetwork.Education = appclass.Education;
            myCustomerNetwork.KOL = appclass.KOL;
            myCustomerNetwork.BigClient = appclass.BigClient;
            // RegTime and EditTime both take the fixed resource value _66866 instead of a current
            // time.
            myCustomerNetwork.RegTime = Resources.md._66866;
            myCustomerNetwork.EditTime = Resources.md._66866;
            BLL.Interface.MyCustomerNetworkBLL netBLL = new BLL.Interface.MyCustomerNetworkBLL();

            // The method returns true only when GetCount reports more than zero for this pdaName
            // and record. The BLL's return value is the whole outcome.
            result = netBLL.GetCount(appclass.pdaName, myCustomerNetwork) > 0 ? true : false;
            return result;
        }
        #endregion

        #region
        /// <summary>
        /// 客户沟通记录
        /// </summary>
        [WebMethod(Description = "客户沟通记录")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public bool MyCustomerCommunicate(string BelratorValue)
        {
            //反序列化并且读出参数
            Model.JsonClass.MyCustomerCommunicateRootObject appclass = (Model.JsonClass.MyCustomerCommunicateRootObject)(DAL.JsonDserialize.Deserialize(BelratorValue, typeof(Model.JsonClass.MyCustomerCommunicateRootObject)));
            bool result = false;
            // This uses the same guard as MyCustomerNetwork, and returns false rather than a toast
            // when the request is rejected.
            if (!string.IsNullOrEmpty(ToolforBraretoFactory.JsonKeyAndValue(appclass.signValue)) || (string.IsNullOrEmpty(appclass.pdaName) || appclass.pdaName.Length >= 20 || ToolforBraretoFactory.ContainsSpecialText(appclass.pdaName))) return (result = false);

            Model.MyCustomerCommunicate myCustomerCommunicate = new Model.MyCustomerCommunicate();
            myCustomerCommunicate.Support = appclass.Support;
            myCustomerCommunicate.Contacted = appclass.Contacted;
            myCustomerCommunicate.sourceuid = appclass.sourceuid;
            myCustomerCommunicate.fwPhone = appclass.fwPhone;
            myCustomerCommunicate.fwLxr = appclass.fwLxr;
            // Unlike MyCustomerNetwork, RegTime here is the current server time, formatted with
            // the pattern in resource _70919.
            myCustomerCommunicate.RegTime = DateTime.Now.ToString(Resources.md._70919);
            BLL.Interface.MyCustomerNetworkBLL netBLL = new BLL.Interface.MyCustomerNetworkBLL();

            // The answer is true only for a positive GetCommunicateCount, using the same
            // MyCustomerNetworkBLL class as the network check.
            result = netBLL.GetCommunicateCount(appclass.pdaName, myCustomerCommunicate) > 0 ? true : false;
            return result;
        }
        #endregion

    }
}
