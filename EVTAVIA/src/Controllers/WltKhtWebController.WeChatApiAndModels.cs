/*
 * Deletes customer-directory product image rows, calls a remote customer-directory API over HTTP
 * GET, and reads WeChat public-account settings (AppID, AppSecret, access URL) from the database,
 * each falling back to a default when the lookup yields nothing or fails. The remote call
 * serializes a ResModel envelope to JSON, URL-encodes it, and deserializes the reply into
 * ResultCode. The settings readers each open their own database helper per call, keep no state
 * between calls, and log exceptions instead of rethrowing them. The nested classes are plain JSON
 * payload shapes for the API, WeChat configuration, directory users and server or account
 * registration.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 控制器
    /// </summary>
    public partial class WltKhtWebController : BaseController
    {
        /// <summary>
        /// 删除客户通迅录商品图片
        /// </summary>
        /// <param name="SysID">服务器记录码</param>
        /// <returns>通用结果类</returns>
        public string DeleteKhtPtypeImage(string SysID)
        {
            // Success stays false unless a row is actually deleted, so a SysID that matches
            // nothing returns Success false with no Msg.
            WebResResult retValue = new WebResResult();
            retValue.Success = false;

            try
            {
                // The context is built from the shared factory plus a business-logic context tied
                // to this controller; the using block disposes it on every return path inside it.
                using (DbContext currentDB = new DbContext(WebResDeal.GetDbFactory(), WebResDeal.GetBLLContext(this)))
                {
                    double deleteRows = 0;

                    // The anonymous object's SysID property binds to @SysID by name, so the value
                    // travels as a parameter rather than as SQL text; string.Format with no
                    // arguments returns the statement unchanged.
                    object sysId = new { SysID = SysID };
                    string SqlQuery = string.Format("Delete from WEB_KHT_PTypeImage where SysID=@SysID");
                    // Both are passed as null, so timeout and command type are left to whatever
                    // ExecuteNonQuery does with null.
                    int? CommandTimeout = null;
                    CommandType? CommandType = null;
                    deleteRows = currentDB.ExecuteNonQuery(SqlQuery, sysId, null, CommandTimeout, CommandType);
                    // The affected-row count decides the result: one matching row gives 1 and
                    // Success true; if several rows share the SysID, all are removed and Success
                    // is still true.
                    if (deleteRows > 0)
                    {
                        retValue.Success = true;
                        return JsonConvert.SerializeObject(retValue);
                    }

                    return JsonConvert.SerializeObject(retValue);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed connection, yields Success false with the
                // message from ExceptionMsg; nothing is rethrown.
                retValue.Msg = WebResDeal.ExceptionMsg(ex);
                return JsonConvert.SerializeObject(retValue);
            }
        }

        /// <summary>
        /// 客户通迅录api接口
        /// </summary>
        /// <param name="Method">方法名</param>
        /// <param name="ReqData">json数据</param>
        /// <returns></returns>
        public ResultCode GetPostData(string Method, string ReqData)
        {
            // ResModel is the request envelope, and ResultCode is the reply shape this method
            // expects back.
            ResModel postData = new ResModel();
            postData.Method = Method;
            postData.ReqData = ReqData;

            // URL-encoding the JSON lets quotes, braces and spaces travel inside a GET URL; the
            // remote side must decode it before parsing.
            string postDataJson = HttpUtility.UrlEncode(JsonConvert.SerializeObject(postData));
            // The encoded JSON is appended straight after "api/Wltkhtapi" with no separator, and
            // the controller's address member supplies the base.
            string url = address + "api/Wltkhtapi" + postDataJson;
            // Nothing here catches errors, so a failed request or a reply that is not valid
            // ResultCode JSON reaches the caller as an exception.
            string retCode = WebRetApi.HttpGet(url);
            ResultCode result = JsonConvert.DeserializeObject<ResultCode>(retCode);
            return result;
        }

        /// <summary>
        /// 生成编号
        /// </summary>
        private string GenerateId()
        {
            // The number starts at 1 and is multiplied by (byte + 1) for each of the 16 GUID
            // bytes, so every factor lies between 1 and 256; a 0x00 byte contributes 1 and a 0xFF
            // byte contributes 256.
            long number = 1;
            foreach (byte item in Guid.NewGuid().ToByteArray())
            {
                number *= item + 1;
            }
            // The current tick count is subtracted from the product, and the difference goes
            // through string.Format, whose format string alone decides the returned text.
            return string.Format("", number - DateTime.Now.Ticks);
        }

        /// <summary>
        /// 读取虚拟目录名
        /// </summary>
        private string readataVirual()
        {
            // Adding "" turns a null base directory into an empty string; trimming trailing
            // backslashes turns a path like C:\site\ into C:\site, so the last segment is the
            // folder name.
            string sitePath = (AppDomain.CurrentDomain.BaseDirectory + "").TrimEnd(new char[] { '\\' });
            string comparePath = (AppDomain.CurrentDomain.BaseDirectory + "").TrimEnd(new char[] { '\\' });
            // Both paths are cut after the last position the search string returns, keeping only
            // the text that follows.
            int siteIndex = sitePath.LastIndexOf("");
            int compareIndex = comparePath.LastIndexOf("");
            string siteName = sitePath.Substring(siteIndex + 1);
            string compareName = comparePath.Substring(compareIndex + 1);
            // The names are compared lower-cased and trimmed; a match returns the site name as it
            // was cut, otherwise an empty string.
            if (siteName.ToLower().Trim() == compareName.ToLower().Trim())
            {
                return siteName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取公众微信号AppID
        /// </summary>
        /// <param name="weChatAppID">公众微信号AppID</param>
        public string GetWeChatAppID(string weChatAppID)
        {
            // The caller's value is the fallback, kept when no query supplies a replacement.
            string appId = weChatAppID;
            try
            {
                string SqlQuery = "";
                // The first lookup uses a helper built with this controller's business-logic
                // context, and only its first row is read.
                DataTable dt = WebResDeal.GetDbHelper(WebResDeal.GetConnectionString(), WebResDeal.GetBLLContext(this)).Query(SqlQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // DBNull.ToString() yields an empty string, so a NULL column takes this branch
                    // too and gets the fixed AppID constant.
                    if (dt.Rows[0][""].ToString() == "")
                    {
                        appId = "YOUR_WECHAT_APPID";
                    }
                    else
                    {
                        // The second query text is formed by concatenating this controller's
                        // CodeNumber, and its helper is created with an empty context string
                        // instead of the controller context.
                        SqlQuery = "" + this.CodeNumber + "";
                        dt = WebResDeal.GetDbHelper(WebResDeal.GetConnectionString(), "").Query(SqlQuery).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            // Only a non-empty value replaces appId; an empty or NULL column keeps
                            // the caller's value.
                            if (!string.IsNullOrEmpty(dt.Rows[0][""].ToString()))
                            {
                                appId = dt.Rows[0][""].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and appId is returned as it stood at that point,
                // without the trimming the normal path applies.
                LogHelper.WriteLog("" + WebResDeal.ExceptionMsg(ex));
                return appId;
            }
            // The trim runs outside the try block, so a null weChatAppID that no query replaced
            // throws NullReferenceException here.
            return appId.Trim();
        }

        /// <summary>
        /// 获取公众微信号AppSecret
        /// </summary>
        /// <param name="weChatAppSecret">公众微信号AppSecret</param>
        public string GetWeChatAppSecret(string weChatAppSecret)
        {
            // The caller's value is kept only when the query returns no rows.
            string appSecret = weChatAppSecret;
            try
            {
                string SqlQuery = string.Format("");
                DataTable dt = WebResDeal.GetDbHelper(WebResDeal.GetConnectionString(), WebResDeal.GetBLLContext(this)).Query(SqlQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Any first row overwrites the secret, even when its column is empty or NULL,
                    // which gives an empty string.
                    appSecret = dt.Rows[0][""].ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("" + WebResDeal.ExceptionMsg(ex));
                // Unlike GetWeChatAppID, a failure discards the caller's value and returns an
                // empty string.
                appSecret = "";
            }
            return appSecret.Trim();
        }

        /// <summary>
        /// 获取微信访问地址
        /// </summary>
        public string GetWeChatWebUrl()
        {
            // An empty string is the result whenever no row is found or the query fails before one
            // is read.
            string webUrl = "";
            try
            {
                string SqlQuery = "";
                DataTable dt = WebResDeal.GetDbHelper(WebResDeal.GetConnectionString(), WebResDeal.GetBLLContext(this)).Query(SqlQuery).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is used, and a NULL column becomes an empty string
                    // through DBNull.ToString().
                    webUrl = dt.Rows[0][""].ToString();
                }
                return webUrl.Trim();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("" + WebResDeal.ExceptionMsg(ex));
                // The catch returns whatever webUrl held when the exception occurred, trimmed like
                // the normal path.
                return webUrl.Trim();
            }
        }

        #region API返回数据格式
        /// <summary>
        /// 返回数据格式
        /// </summary>
        public partial class ResultCode
        {
            /// <summary>
            /// 返回代码
            /// </summary>
            public string ResCode { get; set; }
            /// <summary>
            /// 返回消息
            /// </summary>
            public string ResMessage { get; set; }
            /// <summary>
            /// 返回数据
            /// </summary>
            public string ResData { get; set; }
        }
        /// <summary>
        /// 传回数据格式
        /// </summary>
        public class ResModel
        {
            /// <summary>
            /// 方法名
            /// </summary>
            public string Method { get; set; }
            /// <summary>
            /// json数据
            /// </summary>
            public string ReqData { get; set; }
        }
        /// <summary>
        /// 系统信息
        /// </summary>
        public class KHTSysData
        {
            /// <summary>
            /// 组码
            /// </summary>
            public string TeamNum { get; set; }
            /// <summary>
            /// 系统名
            /// </summary>
            public string TeamName { get; set; }

            /// <summary>
            /// 数据返回
            /// </summary>
            public object Data { get; set; }
        }
        #endregion

        #region 微信配置
        /// <summary>
        /// 保存前端微信配置明细
        /// </summary>
        public class SaveSetWechatConfigModel
        {
            /// <summary>
            /// These four carry no documentation; cLast_SSID, cUserCode and cUserName also appear
            /// on WeChatPCInfoModel.
            /// </summary>
            public string cLast_SSID { get; set; }
            public string cUserCode { get; set; }
            public string cUserName { get; set; }
            public string cUserType { get; set; }
            /// <summary>
            /// 访问地址
            /// </summary>
            public string WeChatWebUrl { get; set; }
            /// <summary>
            /// 是否使用平台微信号AppID
            /// </summary>
            public string UseZmWltWeChatAppID { get; set; }
            /// <summary>
            /// 公众微信号AppID
            /// </summary>
            public string WeChatAppID { get; set; }
            /// <summary>
            /// 公众微信号AppSecret
            /// </summary>
            public string WeChatAppSecret { get; set; }
        }
        #endregion

        #region 客户同讯录用户处理
        /// <summary>
        /// 客户通迅录系统用户类
        /// </summary>
        public class KHTUserModel
        {
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 用户组(客商用户-KSYH，客商零售用户-KSLS，客商同讯录系统用户-KSTX)
            /// </summary>
            public string UserTeam { get; set; } = "KSTX";
            /// <summary>
            /// 记录码
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// 客户店铺号
            /// </summary>
            public string BTypeID { get; set; }
            /// <summary>
            /// 客户店铺名
            /// </summary>
            public string BtypeName { get; set; }
            /// <summary>
            /// 手机号
            /// </summary>
            public string Mobile { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string PassWord { get; set; }
            /// <summary>
            /// 用户
            /// </summary>
            public string Person { get; set; }
            /// <summary>
            /// 客商表记录码
            /// </summary>
            public string StypeID { get; set; } = "103";

            #region 开单后返现字段
            /// <summary>
            /// 抢单客户的用户编码
            /// </summary>
            public string GraspETypeID { get; set; }
            /// <summary>
            /// 抢单用户账号
            /// </summary>
            public string GraspUserID { get; set; }
            /// <summary>
            /// 抢单客户的客户编码
            /// </summary>
            public string GraspKTypeID { get; set; }
            /// <summary>
            /// 设置时返回客户设置
            /// WEB_KHT_IMPORTENT表的PRICERULE字段。
            /// </summary>
            public string PriceRule { get; set; }
            /// <summary>
            /// 设置时返回客户设置
            /// WEB_KHT_IMPORTENT表的PRICETYPE字段。
            /// </summary>
            public string PriceType { get; set; }
            #endregion
        }

        /// <summary>
        /// 微信客户同讯录验证用户
        /// </summary>
        public class WeChatKHTUserModel
        {
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 公司编号
            /// </summary>
            public string CodeNumber { get; set; }
            /// <summary>
            /// 账套
            /// </summary>
            public string ZTCode { get; set; }
            /// <summary>
            /// 账套数据库名
            /// </summary>
            public string ZTDBName { get; set; }
            /// <summary>
            /// 联系人手机
            /// </summary>
            public string Mobile { get; set; }
            /// <summary>
            /// 联系人
            /// </summary>
            public string Person { get; set; }
            /// <summary>
            /// 联系人密码
            /// </summary>
            public string PassWord { get; set; }
            /// <summary>
            /// 绑定的客户同迅录用户记录码
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            /// 公众微信号AppID
            /// </summary>
            public string WeChatAppID { get; set; }
        }
        #endregion

        #region 获取企业版版本名
        /// <summary>
        /// Select类
        /// </summary>
        public class GjpEdition
        {
            /// <summary>
            /// 名字
            /// </summary>
            public string label { get; set; }
            /// <summary>
            /// 值
            /// </summary>
            public string value { get; set; }
        }
        #endregion

        #region 接收服务器注册账套或服务器信息并保存。
        /// <summary>
        /// 接收服务器注册账套或服务器信息
        /// </summary>
        public class UploadServerInfoModel
        {
            /// <summary>
            /// pcInfo and uploadInfo have the same types as ServerData and AccountData; a payload
            /// may fill either pair, and this class has no logic that merges them.
            /// </summary>
            public WeChatPCInfoModel pcInfo { get; set; }
            public WeChatPCZTModel uploadInfo { get; set; }
            /// <summary>
            /// 服务器信息
            /// </summary>
            public WeChatPCInfoModel ServerData { get; set; }
            /// <summary>
            /// 账套信息
            /// </summary>
            public WeChatPCZTModel AccountData { get; set; }
        }
        /// <summary>
        /// 微客户服务器注册信息
        /// </summary>
        public class WeChatPCInfoModel
        {
            /// <summary>
            /// All of these are strings, including nAge, nSex and the state flags, so numbers
            /// arrive as text and any conversion happens elsewhere.
            /// </summary>
            public string CustomerCode { get; set; }
            public string cCKeyID { get; set; }
            public string cKeyID { get; set; }
            public string cLast_SSID { get; set; }
            public string cUserCode { get; set; }
            public string cUserName { get; set; }
            public string nAge { get; set; }
            public string nClerkState { get; set; }
            public string nConnect_State { get; set; }
            public string nMode { get; set; }
            public string nSex { get; set; }
            public string result { get; set; }
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 公众微信号AppID
            /// </summary>
            public string WeChatAppID { get; set; }
            /// <summary>
            /// 公众微信号AppSecret
            /// </summary>
            public string WeChatAppSecret { get; set; }
            /// <summary>
            /// 是否使用平台微信号AppID
            /// </summary>
            public string UseZmWltWeChatAppID { get; set; }
            /// <summary>
            /// 旧编号
            /// </summary>
            public string OldCodeNumber { get; set; }
            /// <summary>
            /// 注册编号
            /// </summary>
            public string CodeNumber { get; set; }
            /// <summary>
            /// 访问url地址
            /// </summary>
            public string WebUrl { get; set; }
            /// <summary>
            /// 虚拟目录
            /// </summary>
            public string Virtual { get; set; }
            /// <summary>
            /// 端口
            /// </summary>
            public string WebPort { get; set; }
            /// <summary>
            /// 公司
            /// </summary>
            public string Compary { get; set; }
            /// <summary>
            /// 行业
            /// </summary>
            public string Industry { get; set; }
            /// <summary>
            /// 地区
            /// </summary>
            public string Area { get; set; }
            /// <summary>
            /// 联系人
            /// </summary>
            public string Person { get; set; }
            /// <summary>
            /// 联系电话
            /// </summary>
            public string Mobile { get; set; }
            /// <summary>
            /// 版本
            /// </summary>
            public string Version { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public string State { get; set; }
            /// <summary>
            /// 是否停用
            /// </summary>
            public string IsStop { get; set; }
            /// <summary>
            /// 是否有效
            /// </summary>
            public string Deleted { get; set; }
        }
        /// <summary>
        /// 微信客户服务器注册账套信息
        /// </summary>
        public class WeChatPCZTModel
        {
            /// <summary>
            /// These are kept as plain strings, cPassword included; this class does no validation
            /// or transformation of them.
            /// </summary>
            public string cBrand { get; set; }
            public string cDistributorCode { get; set; }
            public string cOldModelCode { get; set; }
            public string cPassword { get; set; }
            public string cSSID { get; set; }
            public string cShopModel { get; set; }
            public string cUserCode { get; set; }
            public string result { get; set; }
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 编号
            /// </summary>
            public string CodeNumber { get; set; }
            /// <summary>
            /// 账套号
            /// </summary>
            public string ZTCode { get; set; }
            /// <summary>
            /// 账套名
            /// </summary>
            public string ZTName { get; set; }
            /// <summary>
            /// 账套数据库名
            /// </summary>
            public string ZTDBName { get; set; }
            /// <summary>
            /// 企业版本名
            /// </summary>
            public string EditionName { get; set; }
            /// <summary>
            /// 是否使用
            /// </summary>
            public string State { get; set; }
            /// <summary>
            /// 有效标记
            /// </summary>
            public string Deleted { get; set; }
        }
        #endregion
    }
}
