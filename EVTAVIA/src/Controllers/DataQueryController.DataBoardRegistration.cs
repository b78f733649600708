/*
 * Relays a board's registration details to a remote API configured for
 * ActiveWltDataBoardRegisterInfo and returns the outcome as a string. The account number comes
 * from the stored BoardInfo row for the BoardID, or is newly generated when none can be taken from
 * it. The request fields are joined into one string and signed with HMAC-SHA512, and only that
 * signature is posted. Reply codes are mapped to config-defined strings. An account-number
 * rejection also writes an error log with database counts for the board.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using BLL;
using DBUtility;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Model;
using System.Web.Mvc.Filters;

namespace EVTAVIA.Controllers
{
    //数据查询相关功能控制器
    public partial class DataQueryController : BaseController
    {
        //方法说明：移动车机（平台上面叫小改）新注册终端系统信息回传方法
        //入口参数：RegisterInfoModel model  注册终端信息实体，RegisterInfoModel定义在项目根目录Web_Query文件内
        //返回说明：json字符串格式数据
        public string ActiveWltDataBoardRegisterInfo(Model.Web_Query.RegisterInfoModel data)
        {
            string returnRet = "";
            //读取本地配置文件中本方法对应url地址信息
            JsonBLL.AddRzInfo(data, JsonBLL.GetApiUrl(APIEnumType.ActiveWltDataBoardRegisterInfo));
            SPManage mgs = SPManage.GetIntance;
            CommonClass common = CommonMethod.Instance();
            string accountno = "";
            // Padding both sides with commas means only a whole entry matches. For example, a list
            // ",A1,B2," contains ",B2," but not ",B,". This first check uses the caller's
            // AccountNo and is replaced below when a stored account is found.
            bool boartdIsOk = Config.megerBoardAccountnos.Contains("," + data.AccountNo + ",");
            string sql = "select AccountNo from BoardInfo  where BoardID=@BoardID";
            try
            {
                using (DbContext db = DbContext.Instance(this))
                {
                    DataTable dt = db.ExecuteDataTable(sql, new { BoardID = data.BoardID });
                    if (dt.Rows.Count > 0)
                    {
                        // Only a single matching row is trusted. With zero or several rows,
                        // accountno stays empty and falls through to generation below.
                        if (dt.Rows.Count ==1)
                        {
                            accountno = SecurityHelper.AESDecrypt(common.DecryptString(dt.Rows[0]["AccountNo"].ToString()));
                            // Re-evaluates the list membership against the decrypted stored
                            // account, overriding the check made on the caller's value.
                            boartdIsOk = Config.megerBoardAccountnos.Contains("," + accountno + ",");
                        }
                    }
                }
                if (accountno.Trim().Length== 0)
                {
                    // Reached when no single stored row gave an account, or it decrypted to blank.
                    // A new account number is obtained so the signature and payload always carry
                    // one.
                    accountno = common.RefreshNewAccountNo(this);
                }
                string sInfo = "";
               // The signed string concatenates the fields in a fixed order. For accounts in the
               // list, every field except ICCID and the timestamp is first passed through
               // SP_EncrptySign. Otherwise the raw values are used.
               if (boartdIsOk)
               {
                    sInfo = data.ICCID +             
                              mgs.SP_EncrptySign(accountno) +
                              StringHelper.LongDateString(DateTime.Now) +
                              mgs.SP_EncrptySign(data.BoardID) +
                              mgs.SP_EncrptySign(data.BoardType) +
                              mgs.SP_EncrptySign(data.SoftVer) +
                              mgs.SP_EncrptySign(data.HardVer) +
                              mgs.SP_EncrptySign(data.BoardLng) +
                              mgs.SP_EncrptySign(data.BoardLat) +
                              mgs.SP_EncrptySign(data.BoardLngType);
                }
                else
                {
                    sInfo = data.ICCID +
                       (accountno) +
                       StringHelper.LongDateString(DateTime.Now) +
                       (data.BoardID) +
                       (data.BoardType) +
                       (data.SoftVer) +
                       (data.HardVer) +
                       (data.BoardLng) +
                       (data.BoardLat) +
                       (data.BoardLngType);
                }
                // Keyed by the shared WebApiToken. The individual fields are not posted, only this
                // digest, the account and a request time.
                string CheckKey = SecurityHelper.HMACSHA512(Config.WebApiToken, sInfo);
                Dictionary<string, object> postDic = new Dictionary<string, object>();
                postDic.Add("CheckKey", CheckKey);
                var postData = new
                {
                    AccountNo = accountno,
                    RequestTime = DateTime.Now,
                    Token = "",
                    Data = postDic
                };
                string url = JsonBLL.GetApiUrl(APIEnumType.ActiveWltDataBoardRegisterInfo);
                string result = Post_Request(url, postData);
                // If the reply deserializes to null, reading ResultCode throws and the outer catch
                // returns the complication error with the exception text.
                var returnData = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.RegisterReturnModel>(result);
                if (returnData.ResultCode == Config.WebApiReturnSuccessCode)
                {
                    returnRet = returnData.Message;
                }
                else
                {
                    // Any exception while comparing the message is turned into the bare
                    // complication error, returned immediately without the exception text.
                    try
                    {
                        // An unbound account returns that config constant by itself, with no error
                        // prefix and no logging.
                        if (returnData.Message == Config.WebApiReturnire_accountno_isnotbind)
                        {
                            //解绑账号
                            returnRet = Config.WebApiReturnire_accountno_isnotbind;
                            return returnRet;
                        }
                    }
                    catch  
                    {
                        returnRet = Config.WebApiReturnComplicationError;
                        return returnRet;
                    }
                    // An account-number rejection returns the error prefix plus that code and
                    // additionally records diagnostic counts in the operation log.
                    if (returnData.Message == Config.WebApiReturnire_ErrorAccountNo)
                    {
                        returnRet = Config.WebApiReturnError + Config.WebApiReturnire_ErrorAccountNo;
                        CommonClass myCom = CommonMethod.Instance();
                        string iccidNew = data.ICCID;
                        #region 拼装操作日志内容
                        var currentRequestInfoModel = new CurrentRequestInfoModel
                        {
                            CurrentRequest = Request,
                            UserCookies = UserCookies,
                            CurrentMethodName = myCom.GetCurrentMethodInfo(this),
                            OperateLogSource = "DataQueryController/ActiveWltDataBoardRegisterInfo",
                            AccountNoEncrypted = data.AccountNo,
                            AccountNoDecrypted = accountno,
                            BoardID = data.BoardID,
                            iccid = data.ICCID
                        };
                        #endregion
                        object iccidBoardCount = null;
                        object retraceCount = null;
                        using (DbContext countDb = DbContext.Instance(this))
                        {
                            // Counts BoardInfo rows pairing this ICCID with this BoardID.
                            DataTable countDt = countDb.ExecuteDataTable("select count(id) from BoardInfo where ICCID=@ICCID and BoardID=@BoardID", new { ICCID = iccidNew, BoardID = data.BoardID });
                            if (countDt.Rows.Count > 0)
                            {
                                iccidBoardCount = countDt.Rows[0][0];
                            }
                            // Counts oapBoardRetraceInfo rows for the board. The result goes into
                            // the log message.
                            DataTable retraceDt = countDb.ExecuteDataTable("select count(dqid) from oapBoardRetraceInfo where BoardID=@BoardID", new { BoardID = data.BoardID });
                            if (retraceDt.Rows.Count > 0)
                            {
                                retraceCount = retraceDt.Rows[0][0];
                            }
                        }
                        // The first count goes through Obj2Long, while retraceCount is
                        // concatenated as the raw object, so a null appends nothing.
                        string errMessag = "（旧终端系统信息回传时，传入的账号错误）1-ICCID和BoardId数量：" + StringHelper.Obj2Long(iccidBoardCount) +
                       ",账号不匹配de终端数调用数:" + retraceCount;

                        #region 写入操作日志
                        AddOperateLogInfoForErrors(errMessag, string.Format("平台上传终端参数信息 返回{0}状态，修改原因：请求传入数据={1}。错误消息={2}",
                            Config.WebApiReturnire_ErrorAccountNo, data.ToJson(), errMessag), currentRequestInfoModel);
                        #endregion
                    }
                    else
                    {
                        returnRet = returnData.Message;
                    }
                }
                return returnRet;
            }
            catch (System.Exception e)
            {
                // Any unexpected failure returns the complication error with the exception message
                // appended instead of propagating.
                returnRet = Config.WebApiReturnComplicationError + e.Message;
            }
            return returnRet;
        }
    }
}
