/*
 * Serves the dispatch team and product tag endpoints: it saves dispatch user data, reads a team's
 * assignment state, lists the current user's teams and the usable bill types, saves user-to-team
 * links, and pages product tags. Every action builds a DispatchTeamResult whose message starts as
 * Resource.Fail and returns result.Result() as a string. Most actions open a DbContext on
 * WltConnName and Suid. They then run either a formatted SQL template from Db or a stored
 * procedure whose name is resolved through SParameter.GetKeyString. An exception puts its message
 * into Msg and a fallback resource into Data.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Configuration;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 调度班组管理

        /// <summary>
        /// 添加/更新调度班组
        /// </summary>
        [HttpPost]
        public string SaveDispatchUser(SaveDispatchUserModel data)
        {
            // Msg starts as Fail, so any path that never sets Success reports a failure.
            DispatchTeamResult result = new DispatchTeamResult();
            result.Msg(Resource.Fail);
            try
            {
                // The whole model goes to the database as one JSON string in @data, along with
                // @curtime formatted with Resource.DateTimeFormat.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                DateTime now = DateTime.Now;
                object param = new { data = json, curtime = now.ToString(Resource.DateTimeFormat) };
                // CodeAction.N returns success with M.WLT_38 before any connection is opened, so
                // nothing is written for it.
                if (data.action == CodeAction.N)
                {
                    result.Msg(Resource.Success);
                    result.Data(M.WLT_38);
                    return result.Result();
                }
                using (DbContext DbContext = new DbContext(WltConnName, Suid))
                {
                    // The action value, prefixed with Resource.SqlReplaceTo, is formatted into the
                    // Db.SubmitSysTagDispatchUser template. The chosen action therefore changes
                    // the statement text, not just its parameters.
                    string sql = FuncStr.SqlFormat(Db.SubmitSysTagDispatchUser, string.Concat(Resource.SqlReplaceTo, data.action));
                    // Only a scalar above 0 counts as success. A result of 0 or less leaves the
                    // using block and reaches the System_719 reply with the Fail message.
                    int ret = DbContext.ExecuteScalar<int>(sql, param);
                    if (ret > 0)
                    {
                        result.Msg(Resource.Success);
                        result.Data(M.WLT_38);
                        return result.Result();
                    }
                }
                result.Data(M.System_719);
                return result.Result();
            }
            catch (Exception e)
            {
                // The exception text replaces the Fail message, so callers see the database or
                // serialization error directly.
                result.Msg(e.Message);
                result.Data(M.System_719);
                return result.Result();
            }
        }

        /// <summary>
        /// 设置/取消调度班组
        /// </summary>
        [HttpPost]
        public string BoolSetDispatchTeam(string TeamID)
        {
            DispatchTeamResult result = new DispatchTeamResult();
            result.Msg(Resource.Fail);
            try
            {
                object param = new { TeamID = TeamID };
                using (DbContext DbContext = new DbContext(WltConnName, Suid))
                {
                    // Both procedures run on one context with the same TeamID. Count carries the
                    // integer from Db.IsAssignDispatchTeam, and Data carries the table from
                    // Db.GetAssignDispatchTeam.
                    string procName = SParameter.GetKeyString(Db.IsAssignDispatchTeam);

                    result.Count(DbContext.ExecuteSingle<int>(Resource.DefaultInt
                        , procName
                        , param, null, null
                        , CommandType.StoredProcedure
                    ));
                    string procName2 = SParameter.GetKeyString(Db.GetAssignDispatchTeam);
                    result.Data(DbContext.ExecuteDataTable(procName2
                        , param, null, null
                        , CommandType.StoredProcedure
                    ));
                    result.Msg(Resource.Success);
                    return result.Result();
                }
            }
            catch (Exception e)
            {
                result.Msg(e.Message);
                result.Data(Resource.LoadList);
                return result.Result();
            }
        }

        /// <summary>
        /// 获取当前用户所拥有的调度班组列表信息
        /// </summary>
        [HttpPost]
        public string GetDispatchTeamListForUserRights()
        {
            DispatchTeamResult result = new DispatchTeamResult();
            result.Msg(Resource.Fail);
            try
            {
                // No DbContext is opened here. The team list is scoped by the SPID that
                // DbHelper.GetCurrentSPID derives from CurrentUser.
                DataTable dtDispatchTeam = CD.DispatchTeamCD.GetAllValidDispatchTeam(DbHelper.GetCurrentSPID(CurrentUser), Suid);
                result.Msg(Resource.Success);
                result.Data(dtDispatchTeam);
            }
            catch (Exception e)
            {
                result.Msg(e.Message);
                result.Data(Resource.FindNull);
            }
            // There is a single return after try/catch because both paths have already filled Msg
            // and Data.
            return result.Result();
        }

        /// <summary>
        /// 保存调度班组用户关联信息
        /// </summary>
        [HttpPost]
        public string SaveUserDispatchTeam(string LoginID, string DispatchTeam, string DispatchTeamUser)
        {
            DispatchTeamResult result = new DispatchTeamResult();
            result.Msg(Resource.Fail);
            try
            {
                // jsonStr collects labels for what is being saved. DispatchTeam alone gives
                // "[调度班组]", and both values give "[调度班组][调度人员]". Neither gives an empty string.
                string jsonStr = "";
                if (!string.IsNullOrEmpty(DispatchTeam) == true)
                {
                    jsonStr = jsonStr + "[调度班组]";
                }

                if (!string.IsNullOrEmpty(DispatchTeamUser) == true)
                {
                    jsonStr = jsonStr + "[调度人员]";
                }

                DateTime now = DateTime.Now;
                object data = new { curtime = now.ToString(Resource.DateTimeFormat), DispatchTeam = DispatchTeam, DispatchTeamUser = DispatchTeamUser };

                using (DbContext DbContext = new DbContext(WltConnName, Suid))
                {
                    // LoginID has Resource.SqlReplaceFrom replaced by SqlReplaceTo before it fills
                    // {0}, and the labels fill {1}. A null LoginID throws here and ends in
                    // ModifyFail.
                    string sql = string.Format(Db.SubmitSysUserDispatch, LoginID.Replace(Resource.SqlReplaceFrom, Resource.SqlReplaceTo), jsonStr);
                    // ret is never checked. Any run without an exception is reported as Success
                    // with Resource.Modify.
                    int ret = DbContext.ExecuteScalar<int>(sql, data);

                    result.Msg(Resource.Success);
                    result.Data(Resource.Modify);
                    return result.Result();
                }
            }
            catch (Exception e)
            {
                result.Msg(e.Message);
                result.Data(Resource.ModifyFail);
                return result.Result();
            }
        }
        #endregion


        /// <summary>
        /// 获取当前用户所拥有的调度班组可用的业务单据类型
        /// </summary>
        [HttpPost]
        public string GetDispatchBillType()
        {
            DispatchTeamResult result = new DispatchTeamResult();
            result.Msg(Resource.Fail);
            try
            {
                using (DbContext DbContext = new DbContext(WltConnName, Suid))
                {
                    string sql = SParameter.GetKeyString(Db.GetDispatchBillType);
                    // The procedure is called with no parameters, so the result does not depend on
                    // request input.
                    result.Data(DbContext.ExecuteDataTable(sql, null, null, null, CommandType.StoredProcedure));
                    result.Msg(Resource.Success);
                }
            }
            catch (Exception e)
            {
                result.Msg(e.Message);
                result.Data(Resource.FindNull);
            }
            return result.Result();
        }

        /// <summary>
        /// 获取系统标签实体信息列表（产品）
        /// </summary>
        [HttpPost]
        public string GetPtypeTagList(GetPtypeTagListModel data)
        {
            DispatchTeamResult result = new DispatchTeamResult();
            result.Msg(Resource.Fail);

            try
            {
                string searchStr;
                // A non-empty SearchValue is wrapped in % for a contains-style match. The same
                // emptiness test later decides whether the search condition is added to the SQL.
                if (!string.IsNullOrEmpty(data.SearchValue))
                {
                    searchStr = string.Concat("%", data.SearchValue, "%");
                }
                else
                    searchStr = "";
                // The row bounds are 1-based and inclusive. For example, currentPage 2 and
                // pageSize 10 give startnum 11 and endnum 20.
                object param = new
                {
                    searchstr = searchStr,
                    startnum = (data.currentPage - 1) * data.pageSize + 1,
                    endnum = (data.currentPage) * data.pageSize
                };


                int totalCount;
                string cond;
                string totalSql;
                string dataSql;
                using (DbContext DbContext = new DbContext(WltConnName, Suid))
                {
                    // wmstype equal to Resource.DisassembleWmsType selects the disassemble
                    // templates and search condition. Every other value uses the standard ones. A
                    // null wmstype throws and returns LoadList.
                    if (data.wmstype.Equals(Resource.DisassembleWmsType))
                    {
                        cond = "";
                        if (string.IsNullOrEmpty(data.SearchValue) == false)
                        {
                            cond += Db.PtypeTagDisassembleSearchCond;
                        }
                        totalSql = FuncStr.SqlFormat(Db.GetViewSysPtypeTagDisassembleTotal, cond);
                        dataSql = FuncStr.SqlFormat(Db.GetViewSysPtypeTagDisassembleData, cond);
                    }
                    else
                    {
                        cond = "";
                        if (string.IsNullOrEmpty(data.SearchValue) == false)
                        {
                            cond += Db.PtypeTagSearchCond;
                        }
                        totalSql = FuncStr.SqlFormat(Db.GetViewSysPtypeTagTotal, cond);
                        dataSql = FuncStr.SqlFormat(Db.GetViewSysPtypeTagData, cond);
                    }
                    // The total uses the same condition and parameters as the page query. Count
                    // therefore covers every matching row, while Data holds only the requested
                    // page.
                    totalCount = DbContext.ExecuteSingle<int>(Resource.DefaultInt
                    , totalSql
                    , param, null, null
                    , CommandType.Text
                    );
                    DataTable dt = DbContext.ExecuteDataTable(dataSql
                    , param, null, null
                    , CommandType.Text
                    );
                    result.Msg(Resource.Success);
                    result.Count(totalCount);
                    result.Data(dt);
                    return result.Result();
                }
            }
            catch (Exception e)
            {
                result.Msg(e.Message);
                result.Data(Resource.LoadList);
                return result.Result();
            }
        }

    }
}
