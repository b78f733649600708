/*
 * Manages dispatch teams for a Web API controller: listing the teams a user manages or belongs to,
 * adding, renaming or deleting a team, listing a team's members, and listing users who can still
 * be added to a team. Each method builds a WebResResult with Success preset to failure, opens a
 * DbContext from DapperFactory, and runs SQL through Dapper. Rows or a message go under "ret",
 * with "total" or "msg" where relevant, and the result is returned as a JSON string from
 * CDJsonConvert. Exceptions are caught and returned as JSON instead of being thrown. The methods
 * share no state, so each call stands alone.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Web.Http;
using Model;
using System.Data;
using OMSAppHelper;
using DBUtility;
using Dapper;
using static Model.Web_Query;
// 去除所有警告（预防万一）
#pragma warning disable 1591

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 查询我的调度班组
        /// </summary>
        /// <param name="data">查询参数</param>
        /// <returns>WebResResult</returns>
        public string GetDispatchTeam(GetDispatchTeamModel data)
        {
            WebResResult result = new WebResResult();
            // Success changes to the success value only after the database work finishes, so any
            // early return or exception reports failure.
            result.Success = Convert.ToInt32(SuccessEnum.失败);

            object obj;

            try
            {
                obj   = new { TeamManager = data.TeamManager, UserID = data.UserID };
                
                // 获取参数信息
                string query  = "";
                // Each optional clause starts with " or", so it widens the IN subquery condition
                // after "team.ManageUserSysID=USER.SysID". With no clause added, that condition
                // alone applies. TeamManager is lower-cased before comparing to "true", and a
                // non-empty UserID adds the membership clause.
                if (Convert.ToString(data.TeamManager).ToLower() == "true")
                    query = string.Concat(query, " or team.ManageUserSysID like @UserID");
                if (!Convert.ToString(data.UserID).IsNullOrEmpty())
                    query = string.Concat(query, " or find_in_set(@UserID,replace(teamuser._userid,' ', ''))");

                // 参数进行相应调整
                int pagebegin      = (data.PageIndex - 1) * data.PageSize + 1,
                    pageend        = data.PageIndex * data.PageSize;
                
                // 参数合并
                string extqueryfiter = string.Concat(query);
                
                // 数据查询
                using (DbContext db = DapperFactory.GetDbContext(this))
                {
                    // The inner query numbers teams by OrderID with row_number, and the outer
                    // query keeps the rows whose rn falls in the page range. The teamuser derived
                    // table joins each team to a comma list of its member UserIDs, so a team with
                    // no rows in v2_dispatchteamuser produces no row. ManageUserNickName removes
                    // the text from the first '[' through the first ']' of NickName, keeping up to
                    // 50 characters after it: "Ab[x]Cd" becomes "AbCd". When the instr test is
                    // null, NickName is kept unchanged. Userer is the member count.
                    var sql = string.Concat(
                        @"SELECT  *
                          from 
                         (
                          SELECT  team.*,(case when instr(USER.NickName,'['||USER.username||']') is null then USER.NickName else 
                          CONCAT(SUBSTR(USER.NickName,1,instr(USER.NickName,'[',1)-1),SUBSTR(USER.NickName,instr(USER.NickName,']',1)+1,50)) END) as ManageUserNickName,
                          (select count(0) from v2_dispatchteamuser tUser where tUser.DispatchTeamSysId=team.SysId) Userer,USER.username AS ManageUserName,
                          row_number() OVER(ORDER BY team.OrderID asc) as rn 
                          FROM v2_dispatchteam AS team,v2_user AS USER,(SELECT DispatchTeamSysID,group_concat(UserID) AS _userid FROM v2_dispatchteamuser GROUP BY DispatchTeamSysID) AS teamuser  where teamuser.DispatchTeamSysID=team.SysID and  team.CompSysID=USER.CompSysID and  team.ManageUserID=USER.SysID   AND     team.SysID IN(select DispatchTeamSysID from v2_dispatchteamuser where team.ManageUserSysID=USER.SysID ", extqueryfiter, @") order by team.OrderId asc
                            ) as t where rn between @Pagebegin and @Pageend");

                    // Dapper binds the anonymous object's properties to @UserID, @Pagebegin and
                    // @Pageend. PageIndex 3 with PageSize 10 gives rn 21 to 30. PageIndex 0 gives
                    // -9 to 0, which matches no row because rn starts at 1.
                    dynamic eitity = db.Connection.Query(sql, new
                    {
                        TeamManager = data.TeamManager,
                        UserID      = data.UserID,
                        Pagebegin   = pagebegin,
                        Pageend     = pageend
                    });

                    result.Success = Convert.ToInt32(SuccessEnum.成功);
                    // The dynamic rows are stored under "ret". An empty page still reports
                    // success, with no rows.
                    OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", eitity);
                }

                return CDJsonConvert.SerializeObject(result);
            }
            catch (Exception exc)
            {
                // On any exception, including a database error, Success keeps its failure value.
                // "msg" holds the exception text, "ret" holds a fixed failure string, and the JSON
                // is returned instead of the exception being rethrown.
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "msg", exc.Message);
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", "查询失败");

                return CDJsonConvert.SerializeObject(result);
            }
        }

        #region 处理调度班组
        /// <summary>
        /// 处理调度班组
        /// </summary>
        /// <param name="Type">操作类型:FLAG/ADD/EDIT</param>
        /// <param name="SysID">系统ID</param>
        /// <param name="TeamName">调度班组名称</param>
        /// <returns>WebResResult</returns>
        public string HandleDispatchTeam(string Type, string SysID, string TeamName)
        {
            WebResResult result = new WebResResult();
            result.Success = Convert.ToInt32(SuccessEnum.失败);

            try
            {
                string sysID        = SysID;
                string teamname     = TeamName.CDConvert(); // 调度班组名称
                var time            = System.DateTime.Now;

                // obj is the one parameter object passed to the duplicate check, the insert or
                // update, and the delete.
                object obj  = new
                {
                    SysID           = sysID,
                    TeamName        = teamname,
                    Now             = WebApiHelper.CDConvert(ref time, "DateTime")
                };

                // 关键控制
                using (DbContext db = DapperFactory.GetDbContext(this))
                {
                    // Only the exact string "ADD" takes the add-or-rename path. Every other Type
                    // value, including null, runs the delete branch below.
                    if(Type == "ADD")
                    {
                    // 获取参数信息
                    string teamWhere        = "";
                    // A non-empty SysID narrows the duplicate check to that one team. An empty or
                    // null SysID checks every team of the company.
                    if (!Convert.ToString(SysID).IsNullOrEmpty())
                        teamWhere = string.Concat(teamWhere, " and team.SysID=@SysID");

                    // 添加关键参数验证
                    var sql = string.Concat(@"select *
                                              from v2_dispatchteam as team
                                              where
                                             team.CompSysID = @CompSysID and team.OrderID <> 0 ", teamWhere);
                    // If any matching row has a nonzero OrderID, the call stops with the "already
                    // exists" message and Success still at failure. Rows inserted below get
                    // OrderID '0', so they never count in this check.
                    if (db.Connection.Query(sql, obj).Any())
                    {
                        OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", "调度班组已存在");
                        return CDJsonConvert.SerializeObject(result);
                    }

                    #region 验证添加
                    string addEditTaks     = "";
                    // SysID decides between renaming an existing team and inserting a new one. The
                    // insert lets the database generate the key with UUID_SHORT() and writes the
                    // same user and time to both the created and updated columns.
                    if (!Convert.ToString(SysID).IsNullOrEmpty())
                    {
                        addEditTaks     = @"update v2_dispatchteam set Name=@TeamName where CompSysID=@CompSysID and SysID=@SysID";
                    }
                    else
                    {
                        addEditTaks     = @"Insert into v2_dispatchteam(Sysid,CompSysID,OrderID,Name,InUser,InTime,UpDateUser,UpDateTime)
                                                   Values
                                                  (UUID_SHORT(),@compSysID,'0',@TeamName,@inUser,@inTime,@inUser,@inTime)";
                    }

                    // The connection is opened only when it is closed, so a connection already
                    // open from the earlier query is reused for the write.
                    if (db.Connection.State == ConnectionState.Closed)
                        db.Connection.Open();

                    // Execute returns the number of affected rows. Zero, for example an update
                    // whose SysID and CompSysID match nothing, returns the add or edit failure
                    // text without an exception.
                    if (db.Connection.Execute(addEditTaks, obj) > 0)
                    {
                        result.Success = Convert.ToInt32(SuccessEnum.成功);
                        OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", Convert.ToString(SysID).IsNullOrEmpty() ? "新增成功" : "修改成功");
                    }
                    else
                    {
                        OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", Convert.ToString(SysID).IsNullOrEmpty() ? "新增失败" : "修改失败");
                    }
                    #endregion

                    }
                    else
                    {
                        // Deletion is limited to the row matching both SysID and CompSysID. When
                        // nothing matches, zero rows are affected and the result is "删除失败".
                        var team                = @"Delete from v2_dispatchteam where SysID=@SysID and CompSysID=@CompSysID";
                        
                        if (db.Connection.Execute(team, obj) > 0)
                        {
                            result.Success = Convert.ToInt32(SuccessEnum.成功);
                            OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", "删除成功");
                        }
                        else
                        {
                            OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", "删除失败");
                        }
                    }
                }
                
                return CDJsonConvert.SerializeObject(result);
            }
            catch (Exception exc)
            {
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "msg", exc.Message);
                // The failure text depends on Type and SysID. "FLAG" gives the delete message;
                // otherwise an empty SysID gives the add message and a non-empty one gives the
                // edit message.
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret",
                    Type == "FLAG" ? "删除失败" :
                    (Convert.ToString(SysID).IsNullOrEmpty() ? "新增失败" : "修改失败"));

                return CDJsonConvert.SerializeObject(result);
            }
        }
        #endregion

        #region 获取信息：获取调度班组成员
        /// <summary>
        /// 获取调度班组成员
        /// </summary>
        /// <param name="TeamID">调度班组ID</param>
        /// <returns>WebResResult</returns>
        public string GetDispatchTeamUser(string TeamID)
        {
            WebResResult result = new WebResResult();
            result.Success = Convert.ToInt32(SuccessEnum.失败);

            try
            {
                object obj = new
                {
                    TeamID      = TeamID
                };
                
                // 数据查询
                using (DbContext db = DapperFactory.GetDbContext(this))
                {
                    // Counts team membership rows joined to user roles and roles for TeamID. A
                    // member with several roles counts once per role, and a member with no
                    // v2_userrole row is not counted.
                    var sql = string.Concat(
                        @"select count(0)
                          from v2_userrole as usrl,
                               v2_dispatchteamuser as dpturl,
                               v2_role as role
                          where usrl.RoleID=role.SysID and usrl.UserID=dpturl.UserID
                          and dpturl.DispatchTeamSysID=@TeamID");

                    // FirstOrDefault yields 0 if the count query returns no row. "total" is set
                    // before the row query runs, and both queries use the same joins.
                    OMSAppHelper.Common.CommonMethod.AssignValue(result,"total", db.Connection.Query<int>(sql, obj).FirstOrDefault());

                    // Returns every matching row without paging. It uses the same joins and filter
                    // as the count, so the number of rows equals "total" unless the data changes
                    // between the two queries.
                    sql = string.Concat(@"select *
                                          from v2_userrole as usrl,
                                               v2_dispatchteamuser as dpturl,
                                               v2_role as role
                                          where usrl.RoleID=role.SysID and usrl.UserID = dpturl.UserID
                                          and dpturl.DispatchTeamSysID=@TeamID");
                    dynamic eitity = db.Connection.Query(sql, obj);

                    result.Success = Convert.ToInt32(SuccessEnum.成功);
                    OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", eitity);
                }
                
                return CDJsonConvert.SerializeObject(result);
            }
            catch (Exception exc)
            {
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "msg", exc.Message);
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", "获取调度班组成员失败");

                return CDJsonConvert.SerializeObject(result);
            }
        }
        #endregion

        #region 获取信息：查询可添加到调度班组的人员名单
        /// <summary>
        /// 查询可添加到调度班组的人员名单
        /// </summary>
        /// <param name="data">查询参数</param>
        /// <returns>WebResResult</returns>
        public string GetAddDispatchUserList(GetAddDispatchUserListModel data)
        {
            WebResResult result = new WebResResult();
            result.Success = Convert.ToInt32(SuccessEnum.失败);

            object obj;

            try
            {
                // obj supplies TeamID for the count query. RoleID is converted with
                // WebApiHelper.RolesConvert and passed along with it.
                obj   = new
                {
                    RoleID      = WebApiHelper.RolesConvert(Convert.ToString(data.RoleID)),
                    TeamID      = data.TeamID
                };

                // 参数进行相应调整
                string flterstring = "";
                // The filter text is appended directly after "usrl.RoleID". When IsConvert is true
                // it yields "usrl.RoleID >= 610 and role.SysID <=618" and excludes roles whose
                // CompSysID is '1'. When false it yields "usrl.RoleID <>'1'" and excludes role
                // 722.
                if (data.IsConvert)
                    flterstring = " >= 610 and role.SysID <=618 and role.CompSysID<>'1'";
                else
                    flterstring = " <>'1' and role.SysID<>722 ";

                // Uses the same page arithmetic as GetDispatchTeam: PageIndex 1 with PageSize 20
                // selects rn 1 to 20.
                int pagebegin           = (data.PageIndex - 1) * data.PageSize + 1,
                    pageend             = data.PageIndex * data.PageSize;

                // 数据查询
                using (DbContext db = DapperFactory.GetDbContext(this))
                {
                    // Counts users of the company whose role passes the filter and who are not
                    // already members of TeamID. A user with several passing roles counts once per
                    // role.
                    var sql             = string.Concat(@"SELECT count(0)
                                                          FROM v2_user AS USER,v2_userrole as usrl,v2_role as role
                                                          WHERE role.SysID=usrl.RoleID and USER.SysID=usrl.UserID
                                                          and USER.CompSysID = @CompSysID 
                                                          AND usrl.RoleID " + flterstring + " and       USER.SysID not in ((select UserID from v2_dispatchteamuser where DispatchTeamSysID=@TeamID))");
                    // DefaultIfEmpty().First() turns an empty result into 0 instead of throwing.
                    OMSAppHelper.Common.CommonMethod.AssignValue(result, "total", db.Connection.Query<int>(sql,obj).DefaultIfEmpty().First());

                    // Rows are numbered by role.SysID and cut to the page range. The query does
                    // not fix the order among users who share a role.
                    sql                 = string.Concat(@"SELECT *
                    from 
                   (
                     SELECT role.Name RoleName,USER.* ,row_number() OVER(ORDER BY role.SysID) as rn FROM v2_user AS USER,v2_userrole as usrl,v2_role as role
                                         WHERE role.SysID=usrl.RoleID and USER.SysID=usrl.UserID
                                         and USER.CompSysID = @CompSysID 
                                         AND usrl.RoleID " + flterstring + @" and USER.SysID not in ((select UserID from v2_dispatchteamuser where DispatchTeamSysID=@TeamID))				
                      order by role.SysID asc) as t where rn between @pagebegin and @pageend");
                    // This call binds its own parameter object, which carries the page bounds and
                    // TeamID.
                    dynamic eitity      = db.Connection.Query(sql,
                        new
                        {
                            pagebegin   = pagebegin,
                            pageend     = pageend,
                            RoleID      = WebApiHelper.RolesConvert(Convert.ToString(data.RoleID)),
                            TeamID      = data.TeamID
                        });
                    result.Success = Convert.ToInt32(SuccessEnum.成功);
                    OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", eitity);
                }

                return CDJsonConvert.SerializeObject(result);
            }
            catch (Exception exc)
            {
                // As in the other methods, failure is returned in the JSON, with "msg" set to the
                // exception text.
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "msg", exc.Message);
                OMSAppHelper.Common.CommonMethod.AssignValue(result, "ret", "查询失败");

                return CDJsonConvert.SerializeObject(result);
            }
        }
        #endregion
    }
}
