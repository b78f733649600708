/*
 * Serves the account-rights pages of a partial MVC controller: one action lists users in the
 * caller's rights group and in groups found under it, another renders the price-rights view, and
 * two string-returning actions read and write price rights as JSON-serialized WebResResult
 * objects. SQL text is built by string formatting, with the private helpers SqlQuoted and SqlName
 * escaping values and column names before they are spliced in. Session values set at login (role
 * and rights group) drive both the role gate and the group lookup. The three data actions turn
 * exceptions into an error reply instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using System.Web.Http.Results;
using System.Data.SqlClient;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult FastRightsGroupSetting()
        {
            try
            {
                // Convert.ToInt32 turns a missing session role into 0, and any role other than
                // CustomService falls through to the CanNotOperate reply.
                if (Convert.ToInt32(Session["loginRoleID"]) == (int)E_DefaultRole.CustomService) //客服角色
                {
                    StringBuilder s = new StringBuilder();
                    //1：获取所有一级部门
                    const string f = @"SELECT * FROM [RightsGroup] WHERE [RugroupID]='{0}'";
                    DataTable tableRightsGroup =
                        DbContext.ExecuteDataTable(string.Format(f, SqlText(Session["loginRightsGroupID"])), string.Empty);
                    // An empty result means the session group was not found, which is answered
                    // with the SessionRightsGroupID message.
                    if (tableRightsGroup.Rows.Count > 0)
                    {
                        //2：取出所有下级部门
                        s.Append(string.Format(",{0}", Session["loginRightsGroupID"]));   //追加当前部门ID
                        // The list starts with the session group ID and then gets each row's
                        // RurgroupID, each entry prefixed with a comma.
                        for (int i = 0; i < tableRightsGroup.Rows.Count; i += 1)
                        {
                            s.Append(string.Format(",{0}", tableRightsGroup.Rows[i]["RurgroupID"] as string));
                        }
                        s.ReplaceEnd(",");
                        // RemoveEmptyEntries drops the blank entry that the leading comma would
                        // otherwise produce.
                        string[] groupIDs = s.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        // Second level: rows of the same table whose UpGroupID is already in the
                        // list add their RurgroupID as well, so duplicates can appear, which an IN
                        // list tolerates.
                        var querySub = from i in tableRightsGroup.AsEnumerable().AsQueryable()
                                       where groupIDs.Contains(i.Field<string>("UpGroupID"))
                                       select i;
                        if (querySub.Count() > 0)
                        {
                            DataTable tableSub = querySub.CopyToDataTable();
                            for (int i = 0; i < tableSub.Rows.Count; i += 1)
                            {
                                s.Append(string.Format(",{0}", tableSub.Rows[i]["RurgroupID"] as string));
                            }
                        }
                        //3：根据：1,3,6,7 部门查询所有用户
                        s.ReplaceEnd(",");
                        // The comma-separated IDs collected in s fill the IN clause as they stand.
                        string sql = @"SELECT * FROM [UserInfo] WHERE RugroupID in ( {0} )";
                        var queryUserInfo =
                            DbContext.ExecuteDataTable(string.Format(sql, s.ToString()), string.Empty);
                        return Json(new { QueryReturn = queryUserInfo });
                    }
                    return AjaxMessage(E_ReturnMessage.XmlLogDescription, Resources.SessionRightsGroupID);
                }
                return AjaxMessage(E_ReturnMessage.Return2, Resources.CanNotOperate);
            }
            catch (Exception ex)
            {
                // Any exception, whether from the database or from a conversion, becomes an
                // AjaxMessage reply built from that exception.
                return AjaxMessage(ex);
            }
        }

        /// <summary>
        /// 我的WLT > 价格权限设置
        /// </summary>
        public ActionResult WLTPriceRightsSetting()
        {
            // The view reads the caller's rights group from ViewBag.
            ViewBag.loginRightsGroupID = Session["loginRightsGroupID"];
            return View();
        }

        /// <summary>
        /// 我的WLT > 查询价格权限
        /// </summary>
        public string GetPriceRightsList(string LoginID)
        {
            WebResResult result = new WebResResult();
            result.RetMsg = Resources.E_ResultEmptyMsg;
            DataTable dataTable = new DataTable();
            try
            {
                using (DbContext dbContext = new DbContext(DataBaseConfig.GetConnectionStrings(), this.ControllerName))
                {
                    // LoginID passes through SqlQuoted, so O'Brien becomes 'O''Brien' in the EXEC
                    // text.
                    string textCommand = string.Format("EXEC USP_WLT_PriceRightsQuery {0}", SqlQuoted(LoginID));
                    dataTable = dbContext.ExecuteDataTable(textCommand, null, null, null, CommandType.Text);
                }
                // RetMsg starts as the empty-result message and is replaced only after the query
                // has returned.
                result.RetData = dataTable;
                result.RetMsg = Resources.E_ResultQuerySuccessMsg;
                return JsonConvert.SerializeObject(result);
            }
            catch (Exception ex)
            {
                // A failure still yields valid JSON: an empty table, the failed-execution message,
                // and the exception text in ExecRes.
                result.RetData = new DataTable();
                result.RetMsg = Resources.E_ResultExecFailed;
                result.ExecRes = ex.Message;
                return JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// 我的WLT > 更新网络通设置权限
        /// </summary>
        [LoginFilter]
        public string UpdateWLTPriceRights(string LoginID, string Type, List<PriceList> PriceList)
        {
            WebResResult result = new WebResResult();
            result.RetMsg = Resources.E_ResultExecFailed;
            DataTable dataTable = new DataTable();
            string textCommand = string.Empty;
            string updateSucceed = string.Empty;
            try
            {
                // Enumerable.Count throws on a null PriceList, and the catch block then returns
                // the failure JSON.
                if (PriceList.Count() > 0)
                {
                    using (DbContext dbContext = new DbContext(DataBaseConfig.GetConnectionStrings(), this.ControllerName))
                    {
                        // Each item appends one statement ending in a semicolon, so the whole list
                        // runs as a single batch in one ExecuteNonQuery call.
                        for (int i = 0; i < PriceList.Count(); i += 1)
                        {
                            // This is an ordinal, case-sensitive match: only exactly "UserInfo"
                            // writes Name=Value plus UpdateTime to UserInfo, and any other Type
                            // sets the named WLTPriceRights column to 1.
                            if (string.Equals(Type, "UserInfo"))
                            {
                                textCommand += string.Format("UPDATE UserInfo SET {1}={2},UpdateTime={3} WHERE LoginID={0}; ",
                                    SqlQuoted(LoginID), SqlName(PriceList[i].Name), SqlQuoted(PriceList[i].Value),
                                    SqlQuoted(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                            }
                            else
                            {
                                textCommand += string.Format("UPDATE WLTPriceRights SET {1}=1 WHERE LoginID={0}; ",
                                    SqlQuoted(LoginID), SqlName(PriceList[i].Name));
                            }
                        }
                        int affected = dbContext.ExecuteNonQuery(textCommand, null, null, null, null);
                        // The affected row count is not checked, so success is reported whenever
                        // the batch runs without throwing.
                        result.RetMsg = Resources.E_ResultExecSuccess;
                    }
                }
                else
                {
                    result.RetData = Resources.E_ResultEmptyMsg;
                    result.RetMsg = Resources.E_ResultEmptyMsg;
                    result.ExecRes = Resources.E_ResultEmptyMsg;
                }
                return JsonConvert.SerializeObject(result);
            }
            catch (Exception ex)
            {
                result.RetData = Resources.E_ResultEmptyMsg;
                result.RetMsg = Resources.E_ResultExecFailed;
                result.ExecRes = ex.Message;
                return JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quotes inside it; a null value gives ''
        /// because Convert.ToString returns an empty string.
        /// </summary>
        private static string SqlQuoted(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Brackets an identifier and doubles closing brackets, so Price]1 becomes [Price]]1]; it
        /// only escapes the name and does not check that it is a real column.
        /// </summary>
        private static string SqlName(object name)
        {
            return "[" + Convert.ToString(name).Replace("]", "]]") + "]";
        }
    }
}
