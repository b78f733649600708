/*
 * Serves web actions for three areas: user-group permission handling, vehicle-type configuration
 * pages, and dispatch-team lookups. Each action creates a WebResResult and logs the start. It then
 * either opens a DbContext through DbHelper.Conn ("Plat" or "WLTMAIN") for the current user, or
 * hands DbHelper.WLTMAIN() to KtypeInfoServer. Results are added under named keys and serialised
 * with ReturnJson. Exceptions are caught, logged in full, and answered with a failure message or
 * an empty DataTable, so every path still returns a JSON string.
 */
using DBUtility;
using static Model.Web_Query;
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Data;
using BLL.Server;
using EVTAVIA.Utility;
using System.Data.SqlClient;
using BLL;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        #region 用户组权限管理
        /// <summary>
        /// 删除用户角色权限
        /// </summary>
        public string DeleteUserRight(Model.Web_Query.HandleUserRightModel data)
        {
            #region
            // The result collects named entries; the client reads the "CString" key for the
            // success or failure message.
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(9) + "开始引用服务器API");
            try
            {
                // The using block disposes the context before the success message is built, so a
                // failure during disposal also lands in the catch.
                using (DbContext db = DbHelper.Conn("Plat", CurrentUser))
                {
                    // Maps the request's LoginID to the procedure's UserID parameter; both rights
                    // IDs are sent together, whichever kind is being deleted.
                    var Parameters = new
                    {
                        FunctionID = data.FunctionID,
                        UserID = data.LoginID,
                        sysRightID = data.sysRightID,
                        payRightID = data.payRightID
                    };
                    db.CallProc("GetDeleteUserRight", Parameters);
                }
                log.Info(LogHeaderBuild(9) + "返回操作成功");
                // ptype only chooses the message text. A value of 1 reports the system-right
                // wording; any other value, including a missing one, reports the payment-right
                // wording.
                result.AddMessage("CString", ResultMsg.CreateSuccMsg(data.ToInt("ptype") == 1 ? "删除系统权限成功" : "删除支付权限成功", ""));
                return ReturnJson(result);
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                // The failure text uses the same ptype choice as the success path, so the client
                // sees which kind of deletion failed.
                result.AddMessage("CString", ResultMsg.CreateFailMsg(data.ToInt("ptype") == 1 ? "删除系统权限失败" : "删除支付权限失败", ""));
                return ReturnJson(result);
            }
            #endregion
        }

        /// <summary>
        /// 获取权限配置用户组
        /// </summary>
        public string GetPtypeGroup_Right()
        {
            #region
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(9) + "开始引用服务器API");
            try
            {
                DataTable dt = new DataTable();
                using (DbContext db = DbHelper.Conn("Plat", CurrentUser))
                {
                    // Only groups with CustomerNo 'SD' are listed, ordered by PGOrderNum, and only
                    // ID and name columns are returned.
                    string sql = $@"SELECT [PtypeGroupID] ,[PtypeGroupName] FROM [Plat_velverio].[dbo].[Sys_PtypeGroup] 
WHERE [CustomerNo]='SD'  ORDER BY [PGOrderNum];";
                    dt = db.SqlQuery(sql, System.Data.CommandType.Text);
                }
                result.AddMessage("GroupList", dt);
                log.Info(LogHeaderBuild(9) + "返回操作成功");
                return ReturnJson(result);
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                // On error the client still gets a "GroupList" key, holding an empty table instead
                // of being absent.
                result.AddMessage("GroupList", new DataTable());
                return ReturnJson(result);
            }
            #endregion
        }

        /// <summary>
        /// 切换权限用户组
        /// </summary>
        public string ChangePtypeGroup(string PtypeGroupID, string LoginID)
        {
            #region
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(9) + "开始引用服务器API");
            try
            {
                using (DbContext db = DbHelper.Conn("Plat", CurrentUser))
                {
                    // The group's permission-type rows come from the GetPtypeGroup procedure,
                    // keyed only by PtypeGroupID.
                    var Parameters = new { PtypeGroupID = PtypeGroupID };
                    DataTable dt = db.SqlQuery("GetPtypeGroup", Parameters, System.Data.CommandType.StoredProcedure);
                    if (db.State == ConnectionState.Closed)
                    {
                        db.Open();
                    }
                    // An empty group is reported as a successful switch, but WriteUserPtype is not
                    // called, so nothing is written for the user.
                    if (dt.AsNormalEnumerable().Count() == 0)
                    {
                        log.Info(LogHeaderBuild(9) + "查询为空");
                        result.AddMessage("CString", ResultMsg.CreateSuccMsg("切换权限组成功", ""));
                        return ReturnJson(result);
                    }
                    // Each row's PtypeID becomes a string and the set is joined with commas; rows
                    // 3 and 7 give "3,7".
                    string[] ptypeids = dt.AsEnumerable().Select(t => t["PtypeID"].ToString()).ToArray();
                    // FromUserID and CustomerNo are fixed to "SD"; ToUserID is the login passed
                    // in.
                    var WriteParameters = new
                    {
                        FromUserID = "SD",
                        ToUserID = LoginID,
                        PtypeIDs = string.Join(",", ptypeids),
                        CustomerNo = "SD"
                    };
                    // The success message is sent once the procedure returns without throwing; its
                    // integer result is not checked.
                    int i = db.CallProc("WriteUserPtype", WriteParameters);
                    log.Info(LogHeaderBuild(9) + "返回操作成功");
                    result.AddMessage("CString", ResultMsg.CreateSuccMsg("切换权限组成功", ""));
                    return ReturnJson(result);
                }
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                result.AddMessage("CString", ResultMsg.CreateFailMsg("切换权限组失败", ""));
                return ReturnJson(result);
            }
            #endregion
        }
        #endregion  

        #region 车型页面管理

        /// <summary>
        /// 车型配置页面-打开配置页面
        /// </summary>
        public string DiffKtypeInfo(string KtypeID)
        {
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(7) + "开始引用服务器API");
            string LogResult = "";
            try
            {
                // All work happens in KtypeInfoServer against the WLTMAIN connection; the
                // controller only wraps the outcome.
                KtypeInfoServer.DiffKtypeInfo(DbHelper.WLTMAIN(), KtypeID, CurrentUser);
                log.Info(LogHeaderBuild(7) + "返回操作成功");
                // LogResult is never assigned here, so both the success and failure messages carry
                // an empty detail string.
                result.AddMessage("CString", ResultMsg.CreateSuccMsg("SUCC", LogResult));
               return ReturnJson(result);
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                result.AddMessage("CString", ResultMsg.CreateFailMsg("差异化VIN到车型详细信息表失败", LogResult));
               return ReturnJson(result);
            }
        }

        /// <summary>
        ///车型配置页面-获取车型配置列表
        /// </summary>
        public string GetKtypeInfoList(GetKtypeInfoListModel data)
        {
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(7) + "开始引用服务器API");
            try
            {
                int RecordCount = 0;
                // RecordCount is passed by ref and filled by the server call, separately from the
                // returned page of rows.
                DataTable dt = KtypeInfoServer.GetKtypeInfoList(DbHelper.WLTMAIN(), data, ref RecordCount, CurrentUser);
                log.Info(LogHeaderBuild(7) + "返回操作成功");
                // "Total" holds the overall count and "rows" the page data, which suits a paged
                // grid.
                result.AddMessage("Total", RecordCount);
                result.AddMessage("rows", dt);
               return ReturnJson(result);
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                // Only "rows" is added on error; the response then has no "Total" entry.
                result.AddMessage("rows", new DataTable());
                return ReturnJson(result);
            }
        }

        /// <summary>
        /// 车型配置页面-编辑配置属性
        /// </summary>
        public string SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data)
        {
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(7) + "开始引用服务器API");
            try
            {
                // Rejects the edit before any database work when ParentVINCode or KXH is empty or
                // SESC does not convert to 1. For example, SESC "0" returns "FORBID".
                if (data.ParentVINCode.IsEmpty() || data.KXH.IsEmpty() || data.SESC.ToInt() != 1)
                {
                    log.Info(LogHeaderBuild(7) + "修改信息有误.....");
                    result.AddMessage("CString", ResultMsg.CreateFailMsg("修改信息有误", "FORBID"));
                    return ReturnJson(result);
                }

                // A false return from the server is treated as "no current vehicle-type data
                // found", not as an exception.
                if (KtypeInfoServer.SetBelrator_StockExtendInfo(DbHelper.WLTMAIN(), data, CurrentUser))
                {
                    result.AddMessage("CString", ResultMsg.CreateSuccMsg("修改成功", "SUCC"));
                    log.Info(LogHeaderBuild(7) + "返回操作成功");
                }
                else
                {
                    result.AddMessage("CString", ResultMsg.CreateSuccMsg("修改失败,获取不到最新车型数据", "FORBID"));
                }
                return ReturnJson(result);
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                // Exceptions are tagged "FAIL", while validation and data-missing outcomes use
                // "FORBID", so the client can tell them apart.
                result.AddMessage("CString", ResultMsg.CreateFailMsg("修改失败", "FAIL"));
                return ReturnJson(result);
            }
        }
        #endregion

        #region 发车出库组派车操作
        /// <summary>
        /// 系统所有有效派车组查询
        /// </summary>
        public string GetDispatchTeamSelect()
        {
            #region
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(6) + "开始引用服务器API");
            try
            {
                using (DbContext db = DbHelper.Conn("WLTMAIN", CurrentUser))
                {
                    // The procedure takes no parameters; the result goes out as "TeamList".
                    DataTable dt = db.SqlQuery("selectDispatchTeams", System.Data.CommandType.StoredProcedure);
                    log.Info(LogHeaderBuild(6) + "返回操作成功");
                    result.AddMessage("TeamList", dt);
                    return ReturnJson(result);
                }
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                // Like the other lookups, failure yields an empty "TeamList" table rather than an
                // error message.
                result.AddMessage("TeamList", new DataTable());
                return ReturnJson(result);
            }
            #endregion
        }

        /// <summary>
        /// 派车组下可派车出库人员
        /// </summary>
        public string GetDispatchTeamUserSelect(string TeamID)
        {
            #region
            WebResResult result = new WebResResult();
            log.Info(LogHeaderBuild(6) + "开始引用服务器API");
            try
            {
                using (DbContext db = DbHelper.Conn("Plat", CurrentUser))
                {
                    // When TeamID.isNullNum() returns 1, the filter becomes (1=1) and every active
                    // user of customer SD is listed. Otherwise only users whose group row has that
                    // TeamID are listed.
                    string whereStr = TeamID.isNullNum() == 1 ? "(1=1)" : "UG.TeamID=@TeamID";
                    // The left joins keep users with no group or settings row. Muserset shows '-'
                    // when no settings Json exists.
                    string sql = $@"SELECT U.Uid,U.UName UID,U.UName,(case when Json is null then '-' else '已设置' end) as Muserset,UG.UserGroupID,U.CustomerNo,UG.TeamID
FROM Sys_Users U left join Sys_UserGroup UG on U.UID=UG.UserID and U.CustomerNo=UG.CustomerNo
left join Sys_UsersSet US on U.UID=US.UserID where 
U.UserState=0 and U.CustomerNo='SD' and {whereStr} order by Uname";
                    // The @TeamID parameter is always supplied, even when the (1=1) branch leaves
                    // it unused in the text.
                    SqlParameter[] Parameters ={
                           new SqlParameter("@TeamID", SqlDbType.Int) {Value=TeamID}};
                    DataTable dt = db.SqlQuery(sql, Parameters, System.Data.CommandType.Text);
                    result.AddMessage("UserList", dt);
                    log.Info(LogHeaderBuild(6) + "返回操作成功");
                    return ReturnJson(result);
                }
            }
            catch (System.Exception ex)
            {
                log.Error(LogHeaderBuild(0) + ex.ToString());
                result.AddMessage("TeamList", new DataTable());
                return ReturnJson(result);
            }
            #endregion
        }
        #endregion
    }
}
