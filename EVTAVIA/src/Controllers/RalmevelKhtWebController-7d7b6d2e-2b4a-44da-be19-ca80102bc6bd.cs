/*
 * Reads and writes WeChat settings in the company-level `config` table and lists member price
 * types for the session's database. Both save methods follow the same path: an optional count
 * query rejects a code that already exists, then the `SaveSetWechatConfig(this, ...)` overload is
 * tried, and only when it does not report success are config rows written directly, including an
 * upsert of the `WECHATAPPIDLIST` row. Every public method returns a string. The save and lookup
 * methods wrap a numeric code and a description in JSON, and catch exceptions to turn them into
 * error replies. `BoolWeChatAppIDEdit` instead returns the stored value itself, or an empty
 * string.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.dto;
using BLL;
using DBUtility;
using BaseHash;
using Newtonsoft.Json;
using System.Web.Configuration;
using ClassLibraryMD;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using ResultCode = EVTAVIA.Controllers.KhtResultCode;

namespace EVTAVIA.Controllers {
    /// 公共接口
    public partial class RalmevelKhtWebController : BaseController {

        /// <summary>
        /// 设置微信参数
        /// </summary>
        public string SaveSetWechatConfig(SaveSetWechatConfigModel data) {
            WebResResult wr = new WebResResult();
            // The code starts as Error, so every early return that does not set it (duplicate
            // code, failed write, exception) reports Error, with the reason in `result`.
            wr.code = (int)ResultCode.Error;
            try {
                // The duplicate check runs only when `BOOLWECHAAPPIDEDIT` is given. A count above
                // zero for that code stops the save with HasExist before anything is written.
                if (!string.IsNullOrEmpty(data.BOOLWECHAAPPIDEDIT)) {
                    using (var db = dbContext.Create(sysConfigDB.GetCompanyDB())) {
                        string sql = "select count(0) from config where code = @code";
                        //判断编码是否已经存在
                        if (db.ExecuteSingle<int>(0, sql, new {
                            code = data.BOOLWECHAAPPIDEDIT,   //编号
                            companyid = CompanyId
                        }) > 0) {
                            wr.result = ResultCode.HasExist.GetDesc();
                            return JsonConvert.SerializeObject(wr);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(data.SETTINGNAME)) {
                    SaveSetWechatConfigModel param = data;
                    string val = data.SETTINGNAME;
                    // Only space characters are trimmed, so "  abc " becomes "abc", while tabs or
                    // line breaks at either end stay in the saved value.
                    param.SETTINGNAME = val.Trim(new char[] { ' ' });
                    data.SETTINGNAME = data.SETTINGNAME + "";
                    // Substring(0, 4) is read only when the trimmed value has at least four
                    // characters, so shorter input is kept as it is and goes on to the save.
                    if (data.SETTINGNAME.Length >= 4 && data.SETTINGNAME.Substring(0, 4) != "") {
                        data.SETTINGNAME = "" + data.SETTINGNAME;
                    }
                }
                // If the overload reports success, its data is returned at once with a Success
                // code and neither config write below runs.
                var result = SaveSetWechatConfig(this, data);
                if (result.code == ResultCode.Success.GetDesc()) {
                    wr.code = (int)ResultCode.Success;
                    wr.result = result.data;
                    return JsonConvert.SerializeObject(wr);
                }
                // Upserts the single `WECHATAPPIDLIST` row so its SETTINGNAME holds the edited app
                // id, or an empty string when none was given. An affected-row count of zero ends
                // the save with SaveError, and the second insert is then skipped.
                using (var db = dbContext.Create(sysConfigDB.GetCompanyDB())) {
                    string sql = string.Format(@"INSERT INTO config (`CODE`, `SETTINGNAME`) VALUES ('WECHATAPPIDLIST', @code)  ON DUPLICATE KEY UPDATE SETTINGNAME = VALUES (SETTINGNAME)");
                    if (db.Execute(sql, new {
                        code = string.IsNullOrEmpty(data.BOOLWECHAAPPIDEDIT) ? "" : data.BOOLWECHAAPPIDEDIT,
                        companyid = CompanyId
                    }) == 0) {
                        wr.result = ResultCode.SaveError.GetDesc();
                        return JsonConvert.SerializeObject(wr);
                    }
                }
                // The second write inserts the caller's own CODE/SETTINGNAME pair. Success is
                // reported only when it inserts at least one row, and only after the list upsert
                // above has already been written.
                using (var db = dbContext.Create(sysConfigDB.GetCompanyDB(), ControllerContext)) {
                    string sql = string.Format(@"INSERT INTO `config` (`CODE`, `SETTINGNAME`) VALUES (@code, @settingname)");
                    int cnt = db.Execute(sql, new {
                        settingname = data.SETTINGNAME,     //参数值
                        code = data.CODE,  //编号
                        remark = data.REMARK
                    });
                    if (cnt > 0) {
                        wr.code = (int)ResultCode.Success;
                        wr.result = ResultCode.Success.GetDesc();
                    }
                    else {
                        wr.result = ResultCode.SaveError.GetDesc();
                    }
                    return JsonConvert.SerializeObject(wr);
                }
            }
            catch (Exception e) {
                // The exception text goes to `data` while `code` keeps its Error value, so callers
                // see both the failure and its message.
                wr.data = Utils.getExceptionMsg(e);
                wr.result = ResultCode.Error.GetDesc();
                return JsonConvert.SerializeObject(wr);
            }
        }

        /// <summary>
        /// 设置公众号相关的id 和秘钥
        /// </summary>
        public string UpdateWeChatAppInfo(string WeChatAppID, string WeChatAppSecret) {
            ResultCode wr = new ResultCode();
            try {
                // Both the app id and the secret are required. If either is null or empty, an
                // Error reply with an empty `errmsg` and `data` comes back before the database is
                // touched.
                if (string.IsNullOrEmpty(WeChatAppID)) {
                    return Utils.ObjectToJson(new {
                        result = (int)ResultCode.Error,
                        errmsg = "",
                        data = ""
                    });
                }
                if (string.IsNullOrEmpty(WeChatAppSecret)) {
                    return Utils.ObjectToJson(new {
                        result = (int)ResultCode.Error,
                        errmsg = "",
                        data = ""
                    });
                }
                //判断微信appid是否存在
                using (var db = dbContext.Create(sysConfigDB.GetCompanyDB())) {
                    string sql = "select count(0) from config where code = @code";
                    // The app id itself is used as the config code. If a row with that code
                    // already exists, the reply carries the Exist code and nothing is saved.
                    if (db.ExecuteSingle<int>(0, sql, new { code = WeChatAppID, companyid = CompanyId }) > 0) {
                        return Utils.ObjectToJson(new {
                            result = (int)ResultCode.Exist,
                            errmsg = "",
                            data = ResultCode.HasExist.GetDesc()
                        });
                    }
                }
                // Passes "WECHATSETTING" with the app id and secret to the overload. If that
                // overload reports success, its data is returned and neither of the inserts below
                // runs.
                wr = SaveSetWechatConfig(this, "", WeChatAppID, WeChatAppSecret, "WECHATSETTING", "");
                if (wr.code == ResultCode.Success.GetDesc()) {
                    return Utils.ObjectToJson(new {
                        result = (int)ResultCode.Success,
                        errmsg = "",
                        data = wr.data
                    });
                }
                StringBuilder sb = new StringBuilder();
                //添加秘钥
                sb.Append(@"insert into config (code,settingname) value (@code,@settingname)");
                using (var db = dbContext.Create(sysConfigDB.GetCompanyDB(), ControllerContext)) {
                    if (!(db.Execute(sb.ToString(), new {
                        code = WeChatAppID,
                        settingname = WeChatAppSecret
                    }) > 0)) {
                        return Utils.ObjectToJson(new {
                            result = (int)ResultCode.Error,
                            errmsg = "",
                            data = ResultCode.Error.GetDesc()
                        });
                    }
                }

                //添加WeChatAppID 参数值
                sb = sb.Clear();
                // Same upsert as in `SaveSetWechatConfig`: `WECHATAPPIDLIST` ends up pointing at
                // this app id whether or not the row existed before.
                sb.Append(@"INSERT INTO config (`CODE`, `SETTINGNAME`) VALUES ('WECHATAPPIDLIST', @code)  ON DUPLICATE KEY UPDATE SETTINGNAME = VALUES (SETTINGNAME)");
                using (var db = dbContext.Create(sysConfigDB.GetCompanyDB())) {
                    if (db.Execute(sb.ToString(), new {
                        code = WeChatAppID,
                        companyid = CompanyId
                    }) > 0) {
                        return Utils.ObjectToJson(new {
                            result = (int)ResultCode.Success,
                            errmsg = "",
                            data = ResultCode.Success.GetDesc()
                        });
                    }
                    return Utils.ObjectToJson(new {
                        result = (int)ResultCode.Error,
                        errmsg = "",
                        data = ResultCode.Error.GetDesc()
                    });
                }
            }
            catch (Exception e) {
                return Utils.ObjectToJson(new {
                    result = (int)ResultCode.Error,
                    errmsg = Utils.getExceptionMsg(e),
                    data = ResultCode.Error.GetDesc()
                });
            }
        }

        /// <summary>
        /// 获取会员类型
        /// </summary>
        public string GetPriceType() {
            try {
                // "getpricetype" is passed as the command text to `GetDataSetUsingDapper` on the
                // database named by `SessionCache.DBUserName`.
                string sql = string.Format("getpricetype");
                // Only the first table of the returned set is used. If no table comes back,
                // indexing it throws, and the catch below answers with Error.
                DataTable dt = DbContextFactory.Create(SessionCache.DBUserName, ControllerContext).GetDataSetUsingDapper(sql).Tables[0];
                return Utils.ObjectToJson(new { result = (int)ResultCode.Success, errmsg = "", data = dt });
            }
            catch (Exception e) {
                // On failure the exception text goes in `errmsg`, and `data` holds a fixed string
                // instead of a table.
                return Utils.ObjectToJson(new { result = (int)ResultCode.Error, errmsg = Utils.getExceptionMsg(e), data = "wlpgj_kah" });
            }
        }

        /// <summary>
        /// 查询公众号对应的配置值
        /// </summary>
        public string BoolWeChatAppIDEdit(string WeChatAppID) {
            // Starting with an empty string means a lookup that throws still returns "", the same
            // value callers get when no row matches.
            String weChatAppID = "";
            try {
                String sql = string.Format(@"select settingname from config where code= @code");
                using (var db = dbContext.Create(sysConfigDB.GetCompanyDB())) {
                    // Reads the `settingname` stored under the given app id as code. When
                    // `UpdateWeChatAppInfo` has saved that id, this is its secret.
                    weChatAppID = db.ExecuteSingle<string>("", sql, new { companyid = CompanyId, code = WeChatAppID });
                }
                // Unlike the other methods, the raw value is returned without a JSON wrapper.
                return weChatAppID;
            }
            catch (Exception e) {
                // Errors are only logged with their full text. The caller gets "" and cannot tell
                // a failed query from a missing row.
                LogHelper.Log(GetType(), "Get config info error. err info :", e.ToString());
                return weChatAppID;
            }

        }
    }
}
