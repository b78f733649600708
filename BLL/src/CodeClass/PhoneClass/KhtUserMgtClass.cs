/*
 * Handles the customer-card (客户通) mobile API requests: password change, login with profile lookup,
 * listing and binding merchant (B type) codes, delivery address list, update and delete, and
 * reading back the saved login record. Each public method turns the dynamic JSON payload into a
 * request model plus a BasePhoneInterface that carries shared session and WeChat fields. It then
 * calls a base-class or data-class helper and wraps code, msg and a payload with
 * HttpResult.ResultMsg. In most methods code starts as success and msg as empty, and both are
 * passed by ref into helpers that may overwrite them, so the client sees whatever the last helper
 * left. Login adds a user row the first time a card number logs in, and otherwise looks up the
 * existing user ID.
 */
using BLL.CodeMessage;
using DBUtility;
using DBUtility.PhoneInterface;
using DBUtility.WEBEditionName;
using Model.JsonClass;
using Model.UserMgtClassModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace BLL.CodeClass.PhoneClass
{
    /// <summary>
    ///  客户通  登录部分
    /// </summary>
    public class KhtUserMgtClass : PhoneBaseClass
    {
        /// <summary>
        /// 客户通修改密码
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTModifyPassword(dynamic jsonData)
        {
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            // The same payload is deserialized three times into three types, because each helper
            // reads a different set of fields from one flat JSON object.
            Model.WltKhtModel.KHTModifyPasswordReqData khtModifyPasswordReqData = jsonData.ToObject<Model.WltKhtModel.KHTModifyPasswordReqData>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();//获取公共类库                        
            BaseWEBEditionName baseWEBEditionName = jsonData.ToObject<DBUtility.WEBEditionName.BaseWEBEditionName>();

            // UserData acts as a gate. When it returns false, the password service is never called
            // and the response carries whatever code and msg UserData wrote through the ref
            // parameters.
            if (UserData(basePhoneInterface, khtModifyPasswordReqData, ref code, ref msg))
            {
                // The card number and both passwords are trimmed before they reach the service, so
                // stray spaces from the client do not cause a mismatch. A null field would throw
                // at Trim before any call is made.
                BaseWEBEditionName.ResultCode resCode = baseWEBEditionName.ApiModifyPassword(WltFiledClass.khtsource, khtModifyPasswordReqData.CardNo.Trim(), khtModifyPasswordReqData.UserPwdOld.Trim(), khtModifyPasswordReqData.UserPwdNew.Trim());
                // The service's ResultCode enum is translated twice: once into the card-client
                // status code and once into its text. This replaces the success values set at the
                // top of the method.
                code = BLL.CodeMessage.ApiStateCodeMsgClass.KhtResultCode(resCode);
                msg = BLL.CodeMessage.ApiStateCodeMsgClass.ResultCodeMsg(resCode);
            }

            return HttpResult.ResultMsg(code, msg, "");
        }

        /// <summary>
        /// 客户通登陆获取客户通个人信息
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTLoginGetInfo(dynamic jsonData)
        {
            KHTLoginGetInfoReqData khtLoginGetInfoAPIData = jsonData.ToObject<KHTLoginGetInfoReqData>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();

            KhtPublicMethod khtPublicMethod = new KhtPublicMethod();
            Model.Belrator_KHT_User kht_Belrator_KHT_User = new Model.Belrator_KHT_User();
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            KHTLoginGetInfoResData khtLoginGetInfoResData = new KHTLoginGetInfoResData();

            // KHTGetUserCardInfo returns a status string rather than data. The switch below treats
            // only the two listed codes as failures, and any other value falls through to the
            // normal login path.
            string KhtResult = khtPublicMethod.KHTGetUserCardInfo(khtLoginGetInfoAPIData);
            switch (KhtResult)
            {
                case CodeMessage.ApiStateCodeMsgClass.KhtOutOrOfflineCode://令牌已过期或不存在
                case CodeMessage.ApiStateCodeMsgClass.KhtCardUserNotExistCppde://卡用户不存在
                    // On these two codes the response carries that code, an empty msg and an empty
                    // response object, and nothing is written for the user.
                    code = KhtResult;
                    break;
                default:
                    // An empty merchant list means the card is not yet bound to any business. This
                    // decides which of the two entity shapes below is built and whether
                    // IsBindBType in the response is "1" or "2".
                    IList<BTypeArray> IBtypeList = GetBtypeList(basePhoneInterface, khtLoginGetInfoAPIData, ref code, ref msg);
                    if (IBtypeList.Count < 1 || IBtypeList == null)
                    {
                        // Unbound path: the entity records IsBindBType 1 and the bind time. Unlike
                        // the bound path, it does not copy the API-manage, IM or organization
                        // fields.
                        kht_Belrator_KHT_User.IsBindBType = 1;
                        kht_Belrator_KHT_User.BindBTypeTime = DateTime.Now;
                        kht_Belrator_KHT_User.CardNo = khtLoginGetInfoAPIData.CardNo;
                        kht_Belrator_KHT_User.UserCode = khtLoginGetInfoAPIData.UserCode;
                        kht_Belrator_KHT_User.UserMobile = khtLoginGetInfoAPIData.UserMobile;
                        kht_Belrator_KHT_User.UserName = khtLoginGetInfoAPIData.UserName;
                        kht_Belrator_KHT_User.UserFullName = khtLoginGetInfoAPIData.RealName;
                        // Convert.ToInt32 throws on a non-numeric CardUserId, so a malformed value
                        // aborts the login before anything is saved.
                        kht_Belrator_KHT_User.CardUserId = Convert.ToInt32(khtLoginGetInfoAPIData.CardUserId);
                        kht_Belrator_KHT_User.BType = khtLoginGetInfoAPIData.BType;
                        kht_Belrator_KHT_User.UserIdentityCard = khtLoginGetInfoAPIData.RealNumber;
                        kht_Belrator_KHT_User.OpenID = basePhoneInterface.WeUserOpenID;
                        kht_Belrator_KHT_User.NickName = basePhoneInterface.WeUserNickName;
                        kht_Belrator_KHT_User.Sex = basePhoneInterface.WeUserSex;
                        kht_Belrator_KHT_User.Province = basePhoneInterface.WeUserProvince;
                        kht_Belrator_KHT_User.City = basePhoneInterface.WeUserCity;
                        kht_Belrator_KHT_User.Country = basePhoneInterface.WeUserCountry;
                        kht_Belrator_KHT_User.HeadImgUrlSmall = basePhoneInterface.WeUserHeadImgUrlSmall;
                        kht_Belrator_KHT_User.HeadImgUrlLarge = basePhoneInterface.WeUserHeadImgUrlLarge;
                        kht_Belrator_KHT_User.HeadImgIconUrl = basePhoneInterface.WeUserHeadImgIconUrl;
                        kht_Belrator_KHT_User.SysMode = basePhoneInterface.SysMode;
                        kht_Belrator_KHT_User.PhoneType = basePhoneInterface.PhoneType;
                        kht_Belrator_KHT_User.UserNotes = basePhoneInterface.UserNotes;
                        kht_Belrator_KHT_User.AddDateTime = DateTime.Now;
                        kht_Belrator_KHT_User.UpdateDateTime = DateTime.Now;
                        kht_Belrator_KHT_User.IsDel = 0;
                        kht_Belrator_KHT_User.OrderBy = 0;
                        khtLoginGetInfoResData.IsBindBType = "1";
                    }
                    else
                    {                        
                        // Bound path: a separate model is filled and then assigned to
                        // kht_Belrator_KHT_User. It adds the API-manage key, both IM numbers and
                        // the organization fields, but leaves IsBindBType and BindBTypeTime at
                        // their defaults.
                        Model.Belrator_KHT_User model = new Model.Belrator_KHT_User();
                        model.CardNo = khtLoginGetInfoAPIData.CardNo;
                        model.UserCode = khtLoginGetInfoAPIData.UserCode;
                        model.UserMobile = khtLoginGetInfoAPIData.UserMobile;
                        model.UserName = khtLoginGetInfoAPIData.UserName;
                        model.UserFullName = khtLoginGetInfoAPIData.RealName;
                        model.CardUserId = Convert.ToInt32(khtLoginGetInfoAPIData.CardUserId);
                        model.BType = khtLoginGetInfoAPIData.BType;
                        model.UserIdentityCard = khtLoginGetInfoAPIData.RealNumber;
                        model.OpenID = basePhoneInterface.WeUserOpenID;
                        model.NickName = basePhoneInterface.WeUserNickName;
                        model.Sex = basePhoneInterface.WeUserSex;
                        model.Province = basePhoneInterface.WeUserProvince;
                        model.City = basePhoneInterface.WeUserCity;
                        model.Country = basePhoneInterface.WeUserCountry;
                        model.HeadImgUrlSmall = basePhoneInterface.WeUserHeadImgUrlSmall;
                        model.HeadImgUrlLarge = basePhoneInterface.WeUserHeadImgUrlLarge;
                        model.HeadImgIconUrl = basePhoneInterface.WeUserHeadImgIconUrl;
                        model.BaseAPIManage = basePhoneInterface.BaseAPIManage;
                        // BaseIMManageSysNo and BaseIMSysNo are converted to int here, so
                        // non-numeric values from the session fields throw at this point.
                        model.BaseIMManageSysNo = Convert.ToInt32(basePhoneInterface.BaseIMManageSysNo);
                        model.BaseIMSysNo = Convert.ToInt32(basePhoneInterface.BaseIMSysNo);
                        model.OrganizationName = basePhoneInterface.OrganizationName;
                        model.OrganizationNo = basePhoneInterface.OrganizationNo;
                        model.SysMode = basePhoneInterface.SysMode;
                        model.PhoneType = basePhoneInterface.PhoneType;
                        model.UserNotes = basePhoneInterface.UserNotes;
                        model.AddDateTime = DateTime.Now;
                        model.UpdateDateTime = DateTime.Now;
                        model.IsDel = 0;
                        model.OrderBy = 0;
                        kht_Belrator_KHT_User = model;
                        khtLoginGetInfoResData.IsBindBType = "2";//已绑定企业(一个或多个企业)
                    }

                    // Whether this is a first login is judged by card number alone. A new card
                    // gets a row inserted from the entity built above. A returning card keeps its
                    // stored row and only reads its UserID back, so the freshly built profile
                    // fields are not saved for it.
                    if (khtPublicMethod.IsFristKhtLogin(khtLoginGetInfoAPIData.CardNo))//首次登陆 添加用户信息
                    {
                        khtPublicMethod.AddKHTUser(kht_Belrator_KHT_User);
                    }
                    else
                    {
                        kht_Belrator_KHT_User.UserID = khtPublicMethod.GetKhtUserIDByCardNo(khtLoginGetInfoAPIData.CardNo);
                    }


                    // Success is set unconditionally here, which replaces any code or msg that
                    // GetBtypeList wrote through its ref parameters.
                    code = ApiStateCodeMsgClass.SucceedCode;//返回码
                    msg = ApiStateCodeMsgClass.SucceedMsg;
                    // For a returning card this is the ID read back by card number. For a first
                    // login it is whatever the entity holds after AddKHTUser.
                    khtLoginGetInfoResData.UserID = kht_Belrator_KHT_User.UserID;//客户通用户ID
                    khtLoginGetInfoResData.CardNo = khtLoginGetInfoAPIData.CardNo;//卡号
                    khtLoginGetInfoResData.UserCode = khtLoginGetInfoAPIData.UserCode;//用户编码
                    khtLoginGetInfoResData.UserName = khtLoginGetInfoAPIData.UserName;//用户账号 如手机号
                    khtLoginGetInfoResData.UserMobile = khtLoginGetInfoAPIData.UserMobile;//用户手机
                    khtLoginGetInfoResData.CardUserId = khtLoginGetInfoAPIData.CardUserId;//卡用户ID
                    khtLoginGetInfoResData.UserFullName = khtLoginGetInfoAPIData.RealName;//姓名
                    khtLoginGetInfoResData.UserIdentityCard = khtLoginGetInfoAPIData.RealNumber;//身份证
                    khtLoginGetInfoResData.CardState = khtLoginGetInfoAPIData.CardState;//状态(0正常 1挂失 2注销)                     
                    khtLoginGetInfoResData.IsAllCanPay = khtLoginGetInfoAPIData.IsAllCanPay;//是否可刷卡 (0允许 1禁止)
                    khtLoginGetInfoResData.IsAllCanGetCash = khtLoginGetInfoAPIData.IsAllCanGetCash;//是否可取现金(0允许 1禁止)                     
                    khtLoginGetInfoResData.IsDefaultCard = khtLoginGetInfoAPIData.IsDefaultCard;//是否使用本卡(0本卡 -1副卡)
                    khtLoginGetInfoResData.BaseUserID = khtLoginGetInfoAPIData.BaseUserID;//基础台账用户ID (关联用户ID)
                    // BType in the response is not copied from the request. It is looked up from
                    // BaseUserID with the B user-type key.
                    khtLoginGetInfoResData.BType = khtPublicMethod.GetBTypeSysWithBaseUserIDType(khtLoginGetInfoAPIData.BaseUserID, BasePhoneInterface.UserTypeKEY_B);//商户 编码                    
                    khtLoginGetInfoResData.SexName = khtLoginGetInfoAPIData.SexName;//性别中文描述
                    // BaseRoleID comes from the shared session fields, not from the card lookup
                    // request.
                    khtLoginGetInfoResData.BaseRoleID = basePhoneInterface.BaseRoleID;//微信系统默认角色ID 为用户B类
                    khtLoginGetInfoResData.BaseAPIManage = khtLoginGetInfoAPIData.BaseAPIManage;//API管理KEY
                    khtLoginGetInfoResData.BaseIMManageSysNo = khtLoginGetInfoAPIData.BaseIMManageSysNo;//即时通讯对接管理编号
                    khtLoginGetInfoResData.BaseIMSysNo = khtLoginGetInfoAPIData.BaseIMSysNo;// 即时通讯对接编号
                    khtLoginGetInfoResData.OrganizationName = khtLoginGetInfoAPIData.OrganizationName;//集团名称_中文 (所属机构)
                    khtLoginGetInfoResData.OrganizationNo = khtLoginGetInfoAPIData.OrganizationNo;//集团编号
                    // UserFrom is fixed to the card-client source key for every response from this
                    // method, whatever CheckType the caller sent.
                    khtLoginGetInfoResData.UserFrom = BasePhoneInterface.UserFromTypeKEY_KHT;//用户角色来源 WeChat 微信 系统   CMS  管理系统   APPClient  App客户端   Server服务器 KHT客户通
                    break;
            }

            return HttpResult.ResultMsg(code, msg, khtLoginGetInfoResData);
        }

        /// <summary>
        /// 客户通获取解除绑定的商户列表
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTGetUnBoundBType(dynamic jsonData)
        {
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            Model.UserMgtClassModel.KHTGetUnBoundBTypeModel apiModel = jsonData.ToObject<Model.UserMgtClassModel.KHTGetUnBoundBTypeModel>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();//获取公共类库

            // A login-style request is assembled from the unbind model so that the same
            // GetBtypeList helper used by login can be reused. BaseRoleID is forced to an empty
            // string, and fields the model lacks stay at their defaults.
            KHTLoginGetInfoReqData khtLoginGetInfoReqData = new KHTLoginGetInfoReqData();
            khtLoginGetInfoReqData.CardNo = apiModel.CardNo;
            khtLoginGetInfoReqData.UserMobile = apiModel.UserMobile;
            khtLoginGetInfoReqData.UserPwd = apiModel.UserPwd;
            
            khtLoginGetInfoReqData.CardUserId = apiModel.CardUserId;            
            khtLoginGetInfoReqData.BaseUserID = apiModel.BaseUserID;
            khtLoginGetInfoReqData.BaseRoleID = "";
            
            // The list is returned as the payload directly, with code and msg exactly as
            // GetBtypeList left them.
            IList<BTypeArray> bTypes = GetBtypeList(basePhoneInterface, khtLoginGetInfoReqData, ref code, ref msg);
            return HttpResult.ResultMsg(code, msg, bTypes);
        }

        /// <summary>
        /// 微信或客户通绑定B类
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTWeChatBindBType(dynamic jsonData)
        {
            // dics collects the response payload. Which keys it carries depends on the outcome:
            // the matched serial numbers and per-code errors on failure, or only the merchant info
            // object on full success.
            Dictionary<string, object> dics = new Dictionary<string, object>();
            string code = ApiStateCodeMsgClass.SucceedCode;
            string msg = ApiStateCodeMsgClass.SucceedMsg;
            Model.UserMgtClassModel.BindBTypeModel bindBTypeModel = jsonData.ToObject<Model.UserMgtClassModel.BindBTypeModel>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();//获取公共类库
            
            // A missing or non-positive CheckType is defaulted to mobile WeChat before the
            // base-list query, which uses basePhoneInterface.
            if (basePhoneInterface.CheckType <= 0)//移动微信未登陆进的 无token时操作会出错
            {
                basePhoneInterface.CheckType = (int)CheckType.MobileWeChat;
            }

            #region 验证B类是否正确
            ZenraRo zenraRo = new ZenraRo();
            StringBuilder strBTypeSysArray = new StringBuilder();
            // BTypeCodes is expected as a semicolon-separated list of merchant codes, for example
            // "B01;B02;".
            strBTypeSysArray.AppendFormat("{0}", bindBTypeModel.BTypeCodes);

            DataTable dt_BtypeList = new DataTable();
            // The whole B-type base list is loaded once into dt_BtypeList, and each requested code
            // is then matched against it in memory.
            bool queryB = zenraRo.WltQueryBaseList(basePhoneInterface, WltTransCode.BaseB, ref dt_BtypeList, ref code, ref msg);

            // If the base list comes back empty, the else branch returns an empty dics with the
            // code and msg left by WltQueryBaseList.
            if (dt_BtypeList.Rows.Count > 0)
            {
                msg = BLL.CodeMessage.ApiStateCodeMsgClass.FailedMsg;
                decimal retCount = 0;//正确卡的数量
                StringBuilder successBTypes = new StringBuilder();//存放正确B类卡
                StringBuilder errorBTypes = new StringBuilder();//存放错误B类卡
                StringBuilder errCardInfos = new StringBuilder();//存放错误原因
                // The trailing separator is removed before Split. Otherwise "B01;B02;" would
                // produce a third, empty element, which is skipped in the loop but still counted
                // in strArr.Length, so a fully valid list would fail the count check.
                if (strBTypeSysArray.ToString().EndsWith(";"))
                {
                    strBTypeSysArray.Remove(strBTypeSysArray.Length - 1, 1);
                }
                string[] strArr = strBTypeSysArray.ToString().Split(';');
                foreach (string bType in strArr)
                {
                    if (bType.Trim().Length == 0) continue;
                    // The ECODE column holds codes in encrypted form, so the plain code from the
                    // client is encrypted with DESEncrypt before it is compared.
                    DataRow[] iSQL = dt_BtypeList.Select("ECODE='" + DESEncrypt.Encrypt(bType) + "'");
                    if (iSQL.Length > 0)
                    {
                        retCount = retCount + 1;
                        // On a match it is the row's AID that is kept, not the code the client
                        // sent. Each entry is followed by ';', so two matches give "AID1;AID2;".
                        successBTypes.AppendFormat("{0};", iSQL[0]["AID"]);
                        // One status text is added per checked code, in input order, so the
                        // positions in errCardInfos line up with the codes the client sent.
                        errCardInfos.AppendFormat(strStatesAccurate + ";");
                    }
                    else
                    {
                        errorBTypes.AppendFormat("{0};", bType);
                        errCardInfos.AppendFormat(strStatesInValidOrUseless + ";");
                    }
                }

                if (successBTypes.Length > 0)
                {
                    // The matched AIDs go into the response only when at least one code was found.
                    dics.Add(strSerialNoList, successBTypes.ToString());
                }

                //验证B类卡 返回结果             
                if (retCount != strArr.Length)//有B类卡未查到信息
                {
                    code = ApiStateCodeMsgClass.FailedCode;
                    if (retCount == 0)
                    {
                        msg = ApiStateCodeMsgClass.NotExistBType;
                    }
                    else
                    {
                        msg = ApiStateCodeMsgClass.ExistIncorrectBtype;
                    }
                    dics.Add(strErrorBTypes, errorBTypes.ToString());
                    dics.Add(strErrCardInfos, errCardInfos.ToString());

                    // The response returns early with the serial list (if any), the unmatched
                    // codes and the per-code statuses, and no binding is attempted.
                    return HttpResult.ResultMsg(code, msg, dics);
                }
                else//添加微信或客户通 绑定B类      
                {
                    // Only when every code matched is the merchant information fetched by the
                    // collected AID list, scoped by the caller's IM manage number.
                    BTypeInfo bInfo = new ZenraRo().u_GetBaseInfoBySerialNo(basePhoneInterface.BaseIMManageSysNo, WltTransCode.BaseB, successBTypes.ToString());
                    if (bInfo.code == ApiStateCodeMsgClass.Succeed)
                    {
                        code = ApiStateCodeMsgClass.SucceedCode;
                        msg = ApiStateCodeMsgClass.SucceedMsg;
                    }
                    else
                    {
                        code = ApiStateCodeMsgClass.FailedCode;
                        msg = ApiStateCodeMsgClass.FailedMsg;
                    }
                    // dics is replaced, so the successful response carries only the merchant info
                    // object, not the serial-number list added above.
                    dics = new Dictionary<string, object>();
                    dics.Add(strBtypeInfo, bInfo);
                    return HttpResult.ResultMsg(code, msg, dics);
                }
            }
            else
            {
                return HttpResult.ResultMsg(code, msg, dics);
            }
            #endregion
        }

        /// <summary>
        /// 客户通获取用户收货地址列表
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTGetUserAddressList(dynamic jsonData)
        {
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            Model.GetUserAddressModel.KHTGetUserAddressAddressList kHTGetUserAddressAddressApiInfo = jsonData.ToObject<Model.GetUserAddressModel.KHTGetUserAddressAddressList>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();//获取公共类库

            // The address list is returned as a DataTable. code and msg are whatever
            // GetUserAddressList left.
            System.Data.DataTable dt = GetUserAddressList(basePhoneInterface, kHTGetUserAddressAddressApiInfo, ref code, ref msg);

            return HttpResult.ResultMsg(code, msg, dt);
        }

        /// <summary>
        /// 客户通维护用户收货地址
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTMaintainUserAddress(dynamic jsonData)
        {
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            Model.GetUserAddressModel.KHTMaintainUserAddressAddress kHTMaintainUserAddressApiInfo = jsonData.ToObject<Model.GetUserAddressModel.KHTMaintainUserAddressAddress>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();//获取公共类库

            // The bool result is not used in the response. The client learns the outcome only from
            // the code and msg that MaintainUserAddress wrote.
            bool isSuccess = MaintainUserAddress(basePhoneInterface, kHTMaintainUserAddressApiInfo, ref code, ref msg);

            return HttpResult.ResultMsg(code, msg, "");
        }

        /// <summary>
        /// 客户通删除用户收货地址
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTDeleteUserAddress(dynamic jsonData)
        {
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            Model.GetUserAddressModel.KHTDeleteUserAddressAddress kHTDeleteUserAddressAddressApiInfo = jsonData.ToObject<Model.GetUserAddressModel.KHTDeleteUserAddressAddress>();
            BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();//获取公共类库
            // As with maintenance, the outcome reaches the client only through the code and msg
            // set by DeleteUserAddress. The payload is always an empty string.
            bool isSuccess = DeleteUserAddress(basePhoneInterface, kHTDeleteUserAddressAddressApiInfo, ref code, ref msg);
            return HttpResult.ResultMsg(code, msg, "");
        }

        /// <summary>
        /// 客户通获取系统配置
        /// </summary>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public HttpResponseMessage KHTGetSysConfig(dynamic jsonData)
        {
            Dictionary<string, object> dics = new Dictionary<string, object>();
            string code = BLL.CodeMessage.ApiStateCodeMsgClass.SucceedCode;
            string msg = "";
            Model.UserMgtClassModel.KHTGetSysConfigModel sysConfigModel = jsonData.ToObject<Model.UserMgtClassModel.KHTGetSysConfigModel>();
            
            DBUtility.PhoneInterface.BasePhoneInterface basePhoneInterface = jsonData.ToObject<DBUtility.PhoneInterface.BasePhoneInterface>();

            // A login request is built from the config model so the stored user can be found by
            // card, mobile, password and card user ID.
            KHTLoginGetInfoReqData reqData = new KHTLoginGetInfoReqData();
            reqData.CardNo = sysConfigModel.CardNo;
            reqData.UserMobile = sysConfigModel.UserMobile;
            reqData.UserPwd = sysConfigModel.UserPwd;
            reqData.CardUserId = sysConfigModel.CardUserId;
            // SaveLoginInfo is set to true so that the lookup runs in its save-login mode rather
            // than as a plain query.
            reqData.SaveLoginInfo = true;

            // GetUserIDByUserLogin returns the stored user as a table. Only its first row is used
            // below, and any further rows are ignored.
            System.Data.DataTable dt = GetUserIDByUserLogin(basePhoneInterface, reqData, ref code, ref msg);
            // When no row comes back, the response is an empty dics with whatever code and msg the
            // lookup set.
            if (IeUtils.TDToInt(dt.Rows.Count) > 0)
            {
                // Each column is read with TDToStr and stored under its field-name constant, so
                // the JSON keys match the column names of the user table.
                dics.Add(Belrator_KHT_UserClass.FieldName_UserID, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_UserID]));
                dics.Add(Belrator_KHT_UserClass.FieldName_CardNo, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_CardNo]));
                dics.Add(Belrator_KHT_UserClass.FieldName_CardUserId, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_CardUserId]));
                dics.Add(Belrator_KHT_UserClass.FieldName_UserName, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_UserName]));
                dics.Add(Belrator_KHT_UserClass.FieldName_UserMobile, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_UserMobile]));
                dics.Add(Belrator_KHT_UserClass.FieldName_UserFullName, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_UserFullName]));
                dics.Add(Belrator_KHT_UserClass.FieldName_UserIdentityCard, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_UserIdentityCard]));
                dics.Add(Belrator_KHT_UserClass.FieldName_IsBindBType, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_IsBindBType]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BindBTypeTime, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BindBTypeTime]));
                dics.Add(Belrator_KHT_UserClass.FieldName_CurrentBType, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_CurrentBType]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BType, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BType]));
                dics.Add(Belrator_KHT_UserClass.FieldName_CardState, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_CardState]));
                dics.Add(Belrator_KHT_UserClass.FieldName_IsAllCanPay, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_IsAllCanPay]));
                dics.Add(Belrator_KHT_UserClass.FieldName_IsAllCanGetCash, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_IsAllCanGetCash]));
                dics.Add(Belrator_KHT_UserClass.FieldName_IsDefaultCard, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_IsDefaultCard]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BaseUserID, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BaseUserID]));
                dics.Add(Belrator_KHT_UserClass.FieldName_SexName, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_SexName]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BaseRoleID, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BaseRoleID]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BaseAPIManage, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BaseAPIManage]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BaseIMManageSysNo, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BaseIMManageSysNo]));
                dics.Add(Belrator_KHT_UserClass.FieldName_BaseIMSysNo, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_BaseIMSysNo]));
                dics.Add(Belrator_KHT_UserClass.FieldName_OrganizationName, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_OrganizationName]));
                dics.Add(Belrator_KHT_UserClass.FieldName_OrganizationNo, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldName_OrganizationNo]));
                dics.Add(Belrator_KHT_UserClass.FieldNmae_UserFrom, IeUtils.TDToStr(dt.Rows[0][Belrator_KHT_UserClass.FieldNmae_UserFrom]));
                // These three state columns are read by literal name. The DataRow indexer throws
                // if the table returned by the lookup has no column of that name.
                dics.Add("KHTUserStatesUnConOfCardState", IeUtils.TDToStr(dt.Rows[0]["KHTUserStatesUnConOfCardState"]));
                dics.Add("KHTAcountStatesUnConOfCardState", IeUtils.TDToStr(dt.Rows[0]["KHTAcountStatesUnConOfCardState"]));
                dics.Add("KHTCardStatesUnConOfCardState", IeUtils.TDToStr(dt.Rows[0]["KHTCardStatesUnConOfCardState"]));
            }

            return HttpResult.ResultMsg(code, msg, dics);
        }
    }
}
