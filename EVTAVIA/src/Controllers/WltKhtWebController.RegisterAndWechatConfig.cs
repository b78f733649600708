/*
 * Serves registration and login statistics and builds Wi-Fi configuration payloads for a store.
 * GetRegisterInfo and GetLoginData read rows from the center server and wrap them in JSON
 * envelopes that carry a success flag and a message. SaveSetWechatConfigToServe and
 * SaveBelratorZTInfo run the same query, built from StoreCode, to load the store's Wi-Fi row. Each
 * copies the first row into a pcZTModel and passes the serialized model to GetResultCode. All SQL
 * text, column names and most status values come from StringResources lookups by numeric key.
 */
using BLL;
using Model;
using DBUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data.SqlClient;
using NPOI.HSSF.UserModel;
using Singletons;

namespace EVTAVIA.Controllers
{
    //运维-口袋通
    public partial class WltKhtWebController : BaseController
    {
        /// <summary>
        /// 获得注册人员信息
        /// </summary> 
        public String GetRegisterInfo()
        {
            // The whole query comes from one resource entry, and no values are inserted into it.
            string sql = string.Format(StringResources.GetErrorMessage(496101));
            // Tables[0] expects the query to return at least one result set.
            DataTable LoginTimesDT = DbHelper.GetInstance(SystemConfig.CenterServer, this.ShopAuthorization).Query(sql).Tables[0];
            foreach (DataRow dr in LoginTimesDT.Rows)
            {
                // Both columns of every row get the same resource suffix appended in place before
                // serialization. There is no try/catch here, so a missing column throws straight
                // to the caller.
                dr[StringResources.GetErrorMessage(84160)] = dr[StringResources.GetErrorMessage(84160)].ToString() + StringResources.GetErrorMessage(494420);
                dr[StringResources.GetErrorMessage(80068)] = dr[StringResources.GetErrorMessage(80068)].ToString() + StringResources.GetErrorMessage(494420);
            };

            // The envelope always reports flag 1 with an empty message, because failures surface
            // as exceptions rather than as a flag.
            return JsonHelper.SerializeObject(JsonHelper.DataTableToJsonByDI(1, "", LoginTimesDT));
        }

        /// <summary>
        /// 分页获得登录人员和登录次数
        /// </summary> 
        public String GetLoginData(string searchUserName, int page, int pageSize)
        {

            // resultCount stays 0 and result holds the exception message if the lookup fails. dt
            // is then still the empty table, so the envelope serializes either way.
            int resultCount = 0;
            string result = "";
            DataTable dt = new DataTable();
            int totalCount = 0;
            try
            {

                // totalCount is the row count across all pages, used by the pager. If the call
                // throws, it stays 0.
                dt = BLL.LoginInfoBLL.CreateLoginInfo(this.CenterServer).GetWltKhtUserLoginInfo(searchUserName, page, pageSize, out totalCount, this.ShopAuthorization);

                resultCount = 1;
            }
            catch (Exception e)
            {
                result = e.Message;
            }

            return JsonHelper.SerializeObject(JsonHelper.DataTableToJsonByJN(resultCount, result, dt, totalCount));
        }

        /// <summary>
        /// 保存设置给服务器端的WIFI参数
        /// </summary> 
        public ResultCode SaveSetWechatConfigToServe(SaveSetWechatConfigModel data)
        {
            // The preset code only survives on the early-return and exception paths. On success
            // the whole object is replaced by GetResultCode's result.
            ResultCode resultCode = new ResultCode();
            resultCode.code = StringResources.GetErrorMessage(66866);

            WeChatPCInfoModel pcModel = new WeChatPCInfoModel();//用于用户看到的本地的wechat_PC信息
            WeChatPCZTModel pcZTModel = new WeChatPCZTModel();//用于本地的wechat_PC信息
            UploadServerInfoModel sendModel = new UploadServerInfoModel();

            string result = "";
            string uploadInfo = "";//上传服务器的json
            string strcKeyID = "";

            try
            {
                // The store code decides cCKeyID. Empty gives an empty key. A value equal to
                // resource 475562 gives LimitLength(MAC). Anything else gives LimitLength(MAC +
                // separator + store code).
                string strTmpcKeyID = this.GetStoreCode("");
                pcModel.result = StringResources.GetErrorMessage(67145);
                pcModel.nConnect_State = StringResources.GetErrorMessage(496706);
                pcModel.CustomerCode = this.CustomerCode;
                pcModel.nSex = StringResources.GetErrorMessage(66866);
                pcModel.nAge = StringResources.GetErrorMessage(66866);
                pcModel.nMode = StringResources.GetErrorMessage(66866);
                pcModel.cLast_SSID = data.cLast_SSID;
                if (string.IsNullOrEmpty(strTmpcKeyID))
                {
                    pcModel.cCKeyID = "";
                }
                else
                {
                    if (strTmpcKeyID == StringResources.GetErrorMessage(475562))
                        strcKeyID = NumberHelper.LimitLength(global::DBUtility.WLTPubClass.PCMACaddressKHT);
                    else
                        strcKeyID = NumberHelper.LimitLength(global::DBUtility.WLTPubClass.PCMACaddressKHT + StringResources.GetErrorMessage(224601) + strTmpcKeyID);
                    pcModel.cCKeyID = strcKeyID;
                }

                // strcKeyID is overwritten here in both branches, so cCKeyID keeps the store-based
                // key while cKeyID and pcZTModel.cUserCode get the user-based one. For the
                // matching user type the key is the MAC alone; otherwise it is the MAC, the
                // separator and cUserCode.
                if (data.cUserType == StringResources.GetErrorMessage(71261))
                {
                    pcModel.cUserCode = "";
                    pcModel.nClerkState = StringResources.GetErrorMessage(67145);
                    pcModel.cUserName = "";
                    strcKeyID = NumberHelper.LimitLength(global::DBUtility.WLTPubClass.PCMACaddressKHT);
                }
                else
                {
                    // Any other user type must supply cUserCode. Without it the method returns the
                    // preset code with a message and never touches the database.
                    if (string.IsNullOrEmpty(data.cUserCode))
                    {
                        resultCode.message = StringResources.GetErrorMessage(496685);
                        return resultCode;
                    }

                    pcModel.cUserCode = data.cUserCode;
                    pcModel.nClerkState = StringResources.GetErrorMessage(66866);
                    pcModel.cUserName = data.cUserName;
                    strcKeyID = NumberHelper.LimitLength(global::DBUtility.WLTPubClass.PCMACaddressKHT + StringResources.GetErrorMessage(224601) + data.cUserCode);
                }
                pcModel.cKeyID = strcKeyID;

                // The context is disposed once the Wi-Fi row has been read, before serialization.
                using (DbContext dbContext = new DbContext(CommonCtrl.GetConnectingString()))
                {
                    // Single quotes are doubled so that a store code like a'b stays inside the SQL
                    // literal as a''b. A null StoreCode becomes empty.
                    string sql = string.Format(StringResources.GetErrorMessage(496914) + (this.StoreCode ?? "").Replace("'", "''") + StringResources.GetErrorMessage(37785));
                    int? commandTimeout = null;
                    CommandType? commandType = CommandType.Text;
                    DataTable wifiInfoTab = dbContext.ExecuteDataTable(sql, null, null, commandTimeout, commandType);// 得到wifi参数  

                    pcZTModel.result = StringResources.GetErrorMessage(67145);
                    // Only the first row is used. With no rows, pcZTModel keeps just its result
                    // field and the method still reports success.
                    if (wifiInfoTab.Rows.Count > 0)
                    {
                        pcZTModel.cUserCode = strcKeyID;
                        pcZTModel.cBrand = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(220757)].ToString();
                        pcZTModel.cShopModel = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(497156)].ToString();
                        pcZTModel.cOldModelCode = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(220770)].ToString();
                        pcZTModel.cSSID = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(77694)].ToString();
                        pcZTModel.cPassword = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(81658)].ToString();
                        pcZTModel.cDistributorCode = StringResources.GetErrorMessage(66866);//装机经销商编号
                    }
                }

                sendModel.pcInfo = pcModel;
                sendModel.uploadInfo = pcZTModel;

                // GetResultCode receives the success key together with the JSON of sendModel,
                // which holds both the pcModel and pcZTModel objects.
                result = "SaveWechatConfigSuccess";
                uploadInfo = JsonHelper.SerializeObject(sendModel);

                resultCode = this.GetResultCode(result, uploadInfo);
            }
            catch (Exception ex)
            {
                // The message is fixed and experMsg carries the exception text, while code keeps
                // its preset value.
                resultCode.message = "SaveWechatConfigException";
                resultCode.experMsg = ex.Message;
            }

            return resultCode;
        }

        /// <summary>
        /// 根据wifi参数保存店员信息
        /// </summary> 
        public string SaveBelratorZTInfo(string CodeNumber)
        {
            string message = "";
            string content = "";

            try
            {
                // This is the same query text as in SaveSetWechatConfigToServe, but it runs
                // through DbHelper with an authorization taken from a resource instead of
                // ShopAuthorization.
                string sql = string.Format(StringResources.GetErrorMessage(496914) + (this.StoreCode ?? "").Replace("'", "''") + StringResources.GetErrorMessage(37785));
                DataTable wifiInfoTab = DbHelper.GetInstance(SystemConfig.CenterServer, StringResources.GetErrorMessage(72434)).Query(sql).Tables[0];// 得到wifi参数  

                WeChatPCZTModel pcZTModel = new WeChatPCZTModel();//用于本地的wechat_PC信息
                pcZTModel.result = StringResources.GetErrorMessage(67145);
                if (wifiInfoTab.Rows.Count > 0)
                {
                    // The caller's CodeNumber is used as the user code as given, unlike the
                    // MAC-based key computed in SaveSetWechatConfigToServe.
                    pcZTModel.cUserCode = CodeNumber;
                    pcZTModel.cBrand = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(220757)].ToString();
                    pcZTModel.cShopModel = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(497156)].ToString();
                    pcZTModel.cOldModelCode = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(220770)].ToString();
                    pcZTModel.cSSID = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(77694)].ToString();
                    pcZTModel.cPassword = wifiInfoTab.Rows[0][StringResources.GetErrorMessage(81658)].ToString();
                    pcZTModel.cDistributorCode = StringResources.GetErrorMessage(66866);//装机经销商编号

                    message = StringResources.GetErrorMessage(497223);
                    content = JsonHelper.SerializeObject(pcZTModel);
                    // The ResultCode is returned serialized when Wi-Fi settings exist; otherwise
                    // this method returns an empty string, including on errors.
                    ResultCode resultCode = this.GetResultCode(message, content);
                    return JsonHelper.SerializeObject(resultCode);
                }

                return "";
            }
            catch (Exception ex)
            {
                // The full exception text goes only to the debug trace. Callers just see an empty
                // string.
                string error = "SaveBelratorZTInfo ex : " + ((ex == null) ? BlankText.Text : ex.ToString());
                Tracer.Debug(error);
                return "";
            }     
        }

    }
} 
