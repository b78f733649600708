/*
 * Controller actions for changing a user's status and for the WLT rights-setting screen.
 * DeleteUser and UpdateWLTRightsSetting read posted values, call userbll with the path from
 * GetBalancePath, and answer through WriteResult with "-1" when the required input is empty or the
 * exception message when anything throws. WLTRightsSetting loads system rights (type "0") and
 * function rights (type "1") from menu as JSON, plus the role list, into ViewBag for its view.
 */
namespace EVTAVIA.Controllers
{
    using System;
    using System.Data; 
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using System.Security;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Mvc;
    using WLTGJ.DBUtility;


    public partial class WLTManageController : BaseController
    {
            #region 删除用户（更改用户状态）
            /// <summary>
            /// 删除用户（更改用户状态）
            /// </summary>
            /// <returns></returns>
            public ActionResult DeleteUser()
            {
                try
                {
                    string userToken = Request.Form["userToken"].ToString();
                    // int.Parse throws on a missing or non-numeric status, so the catch below
                    // answers with the exception message instead of a code.
                    int status = int.Parse(Request.Form["status"]);
                    if (!string.IsNullOrEmpty(userToken))
                    {

                        int result = this.userbll.UpdateStatus(userToken, status, this.GetBalancePath()); 

                        // The value of UpdateStatus is not checked here, so "1" is returned
                        // whenever the call completes without throwing.
                        return this.WriteResult("1");
                    }
                    else
                        return this.WriteResult("-1");

                }
                catch (Exception ex)
                {
                    return this.WriteResult(ex.Message);
                }
            }
            #endregion

            #region WLT系统权限设置
            /// <summary>
            /// WLT系统权限设置
            /// </summary>
            /// <returns></returns>
            public ActionResult WLTRightsSetting()
            {
                ViewBag.id = Request["id"];
                // 系统权限
                DataTable systemRight = menu.QueryAllWltRight("0", this.GetBalancePath()).Tables[0];
                // 功能权限
                DataTable functionRight = menu.QueryAllWltRight("1", this.GetBalancePath()).Tables[0];
                // Each rights table is serialized to a JSON string for the view's script.
                ViewBag.SystemRight = DataToJson.DataTableToJson(systemRight);
                ViewBag.FunctionRight = DataToJson.DataTableToJson(functionRight);
                ViewBag.Title = "权限设置";
                // 用户角色列表
                DataTable userRoleTable = this.userbll.GetRoleList(this.GetBalancePath());
                ViewBag.RoleList = userRoleTable;
                return View();
            }
            #endregion

            #region 修改WLT系统权限设置
            /// <summary>
            /// 修改WLT系统权限设置
            /// </summary>
            /// <returns></returns>
            public ActionResult UpdateWLTRightsSetting()
            {
                try
                {
                    if (!string.IsNullOrEmpty(Request["flags"]))
                    {
                        StringBuilder sbFlags = new StringBuilder();
                        // flags is a semicolon-separated list of comma triples, e.g. "a,b,c;d,e,f"
                        // makes two GetFlag calls whose outputs are appended in that order into
                        // one string.
                        string[] flagArray = Request["flags"].Split(';');
                        foreach (string flag in flagArray)
                        {
                            // An item with fewer than three comma parts makes the indexing below
                            // throw, which the catch reports as the exception message.
                            string[] sonEntity = flag.Split(',');
                            sbFlags.Append(this.userbll.GetFlag(sonEntity[0], sonEntity[1], sonEntity[2]));
                        }

                        // "1" only when the update returns a value above zero, otherwise "0".
                        if (this.userbll.UpdateWLTRightsSetting(sbFlags.ToString(), this.GetBalancePath()) > 0)
                        {
                            return this.WriteResult("1");
                        }
                        return this.WriteResult("0");
                    }
                    else
                        return this.WriteResult("-1");

                }
                catch (Exception ex)
                {
                    return this.WriteResult(ex.Message);
                }
            }
            #endregion
        }
}
