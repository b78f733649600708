/*
 * Receives setting values pushed to this controller and, depending on which resource-named setting
 * CfgName matches, checks or reshapes the value, forwards it through
 * WeChatAppInfoRequester.Invoke, and records it with SQL built by string formatting. The writes go
 * to the login's own database (from LoginTicket) or to a database named by a resource string.
 * HandleKHTSysData answers every path with a serialized WebResResult of code, error and message,
 * and the catch around it reports an exception in the same shape with its text in the error field.
 * Within each path the requester call comes before any write, so a failing code from it ends the
 * request before the database is touched.
 */
using System;
using System.Web.Mvc;
using BLL;
using Model;
using System.Data;
using System.Web;
using Newtonsoft.Json;
using Singletons;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 柜台端接口 web api
    /// </summary>
    public partial class RalmevelKhtWebController : BaseController
    {
        /// <summary>
        /// Evaluated once, when the class is first used, and shared by every controller instance
        /// and request.
        /// </summary>
        public static string address = StringResources.GetErrorMessage(509246);

        /// <summary>
        /// 获取视图
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 接收柜台端推送来的数据
        /// </summary>
        /// <param name="CfgName"></param>
        /// <param name="CfgValue"></param>
        /// <returns>处理结果</returns>
        public string HandleKHTSysData(string CfgName, string CfgValue)
        {
            try
            {
                // A null value becomes empty, and each single quote is doubled so the value can
                // sit inside the quoted SQL literals built below; for example it's becomes it''s.
                // Every later branch works on this escaped text, including the value passed to the
                // requester.
                CfgValue = CfgValue == null ? "" : CfgValue.Replace("'", "''");
                if (CfgName == StringResources.GetErrorMessage(472183))
                {
                    // The check runs only when the emptiness flag (1 for an empty value, 0
                    // otherwise) equals the configured constant; otherwise control goes straight
                    // to the requester call.
                    if ((string.IsNullOrEmpty(CfgValue) ? 1 : 0) == IntConstants.GetValue(126348))
                    {
                        string[] parts = new string[IntConstants.GetValue(126352)];
                        parts[IntConstants.GetValue(126356)] = StringResources.GetErrorMessage(472206);
                        parts[IntConstants.GetValue(126360)] = CfgValue;
                        parts[IntConstants.GetValue(126364)] = StringResources.GetErrorMessage(472323);
                        parts[IntConstants.GetValue(126368)] = LoginTicket.Read(this.Request).DbName;
                        parts[IntConstants.GetValue(126372)] = StringResources.GetErrorMessage(71475);
                        // The query text is the array joined in index order, mixing fixed resource
                        // text with the escaped value and the login's database name; its scalar
                        // result, converted to an int and compared with a threshold, can end the
                        // request before the requester is called.
                        string checkSql = string.Concat(parts);
                        if (Convert.ToInt32(new DbHelperSQL(PubConstant.ConnectionString, StringResources.GetErrorMessage(72434)).ExecuteScalar(checkSql)) > IntConstants.GetValue(126376))
                        {
                            return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126380), "", StringResources.GetErrorMessage(472354)));
                        }
                    }

                    // The requester is called before the insert, so when it reports the failing
                    // code its message is returned and nothing is written.
                    ResultCode ret = WeChatAppInfoRequester.Invoke(this, "", CfgValue, "", StringResources.GetErrorMessage(472183), StringResources.GetErrorMessage(67145));
                    if (ret.code == StringResources.GetErrorMessage(66866))
                    {
                        return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126384), "", ret.message));
                    }

                    // The insert goes to the database named by the resource string, not to the
                    // login's own database, and its affected-row count decides which of the two
                    // fixed messages is returned.
                    string insertSql = string.Format(StringResources.GetErrorMessage(472399), LoginTicket.Read(this.Request).DbName, CfgValue);
                    if (new DbHelperSQL(PubConstant.ConnectionString, StringResources.GetErrorMessage(72434)).ExecuteNonQuery(insertSql) > IntConstants.GetValue(126388))
                    {
                        return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126392), "", StringResources.GetErrorMessage(143847)));
                    }
                    return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126396), "", StringResources.GetErrorMessage(143856)));
                }

                DateTime now;
                if (CfgName == StringResources.GetErrorMessage(472531))
                {
                    // Starts as a fresh ResultCode; the requester is called only when CfgValue
                    // equals the resource value, and for any other value the code check below sees
                    // whatever a new ResultCode holds.
                    ResultCode result = new ResultCode();
                    if (CfgValue == StringResources.GetErrorMessage(71261))
                    {
                        result = WeChatAppInfoRequester.Invoke(this, "", StringResources.GetErrorMessage(472531), "", StringResources.GetErrorMessage(472183), StringResources.GetErrorMessage(67145));
                    }
                    if (result.code == StringResources.GetErrorMessage(66866))
                    {
                        return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126400), "", result.message));
                    }

                    string logFormat = StringResources.GetErrorMessage(472570);
                    now = DateTime.Now;
                    // The log row is written to the login's own database, with the current time
                    // formatted by a resource pattern and the setting name quote-escaped the same
                    // way as the value.
                    string logSql = string.Format(logFormat, now.ToString(StringResources.GetErrorMessage(70919)), CfgName == null ? "" : CfgName.Replace("'", "''"), CfgValue);
                    if (new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteNonQuery(logSql) > IntConstants.GetValue(126404))
                    {
                        // Only after the log write affects more rows than the threshold does a
                        // second statement run against the resource-named database; its row count
                        // is kept in affected but does not change the reply.
                        logSql = string.Format(StringResources.GetErrorMessage(472784), LoginTicket.Read(this.Request).DbName, CfgValue);
                        int affected = new DbHelperSQL(PubConstant.ConnectionString, StringResources.GetErrorMessage(72434)).ExecuteNonQuery(logSql);
                        return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126408), "", StringResources.GetErrorMessage(143847)));
                    }
                    return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126412), "", StringResources.GetErrorMessage(143856)));
                }

                // A CfgName that matches none of the compared names skips both requester calls,
                // keeps this fresh result, and still goes on to the log write below.
                ResultCode saveResult = new ResultCode();
                if (CfgName == StringResources.GetErrorMessage(472909))
                {
                    // Reshapes the value before it is forwarded: trims the configured characters
                    // from both ends, appends a resource suffix, and prepends a resource prefix
                    // when a fixed-length slice of the result matches a resource string. If the
                    // value is too short for that slice, Substring throws and the outer catch
                    // answers with the exception text.
                    if ((string.IsNullOrEmpty(CfgValue) ? 1 : 0) == IntConstants.GetValue(126416))
                    {
                        string value = CfgValue;
                        char[] trimChars = new char[IntConstants.GetValue(126420)];
                        trimChars[IntConstants.GetValue(126424)] = (char)IntConstants.GetValue(126428);
                        CfgValue = value.Trim(trimChars);
                        CfgValue = string.Concat(CfgValue, StringResources.GetErrorMessage(49414));
                        if (CfgValue.Substring(IntConstants.GetValue(126432), IntConstants.GetValue(126436)) == StringResources.GetErrorMessage(472934))
                        {
                            CfgValue = string.Concat(StringResources.GetErrorMessage(77783), CfgValue);
                        }
                    }
                }
                // The two names place the value in different argument positions of the requester
                // call, and the same failing-code check follows for both.
                if (CfgName == StringResources.GetErrorMessage(472909))
                {
                    saveResult = WeChatAppInfoRequester.Invoke(this, CfgValue, "", "", StringResources.GetErrorMessage(472909), StringResources.GetErrorMessage(67145));
                }
                if (CfgName == StringResources.GetErrorMessage(472943))
                {
                    saveResult = WeChatAppInfoRequester.Invoke(this, "", "", CfgValue, StringResources.GetErrorMessage(472943), StringResources.GetErrorMessage(67145));
                }
                if (saveResult.code == StringResources.GetErrorMessage(66866))
                {
                    return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126440), "", saveResult.message));
                }

                // The change is logged with the same statement pattern as the earlier branch, in
                // the login's own database, and the affected-row count picks the reply.
                string format = StringResources.GetErrorMessage(472570);
                now = DateTime.Now;
                string changeSql = string.Format(format, now.ToString(StringResources.GetErrorMessage(70919)), CfgName == null ? "" : CfgName.Replace("'", "''"), CfgValue);
                if (new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteNonQuery(changeSql) > IntConstants.GetValue(126444))
                {
                    return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126448), "", StringResources.GetErrorMessage(143847)));
                }
                return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126452), "", StringResources.GetErrorMessage(143856)));
            }
            catch (Exception error)
            {
                // The exception text goes into the error field and a fixed resource message into
                // message, so callers get the same three-field shape as the normal replies.
                return JsonConvert.SerializeObject(new WebResResult(IntConstants.GetValue(126456), error.Message, StringResources.GetErrorMessage(349693)));
            }
        }

    }

}
