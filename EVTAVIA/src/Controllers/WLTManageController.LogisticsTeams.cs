/*
 * Manages logistics teams, which are rows in BasUSTeam, and team membership, which is the
 * BelongToTeamID column of the User table. Every method answers with a WebResResult serialized by
 * ToJSON. Each builds T-SQL by concatenation, uses a request value only when
 * InjectionFilter.CheckSqlInjection returns false, and doubles single quotes in ids. RetCode is
 * set to ConstUtil.One only on success; failures set only Msg. A caught exception puts its full
 * text in Msg. The methods share no state, and each runs its own query through DbHelperSQL.
 */
using System;
using DBUtility;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 物流团队

        #region 获得物流团队组长下拉列表

        /// <summary>
        /// Returns non-deleted users as SysID plus a "LoginName UserName" text for a dropdown. When
        /// teamID passes the check, the list is limited to that team; otherwise every non-deleted
        /// user is listed.
        /// </summary>
        public string GetUserTeamLeaderSelect(string teamID)
        {
            var svJsonResResult = new WebResResult();
            try
            {
                var proID = "";
                if (!InjectionFilter.CheckSqlInjection(teamID))
                {
                    // Doubling quotes keeps the id inside its literal; for example, an id a'b is
                    // written as 'a''b'.
                    proID += " and BelongToTeamID='" + teamID.Replace("'", "''") + "'";
                }
                var strSql = @" 
                        SELECT SysID,LoginName+' '+UserName as UserName FROM [User] 
                        WHERE IsDelete="+ ConstUtil.False+" "+proID+" ";
                var dt = DbHelperSQL.ExecuteDataTable(strSql);
                svJsonResResult.Value = dt;
                svJsonResResult.RetCode = ConstUtil.One;
                return svJsonResResult.ToJSON();
            }
            catch (Exception ex)
            {
                svJsonResResult.Msg = ex.ToString();
                return svJsonResResult.ToJSON();
            }
        }

        #endregion

        #region 更新物流团队名称

        /// <summary>
        /// When sysID fails InjectionFilter.CheckSqlInjection, a new team is added. When it passes,
        /// the team with that SysID is renamed. Either way, a name already used by another
        /// non-deleted team is refused first.
        /// </summary>
        public string InsertOrEditTeamName(string sysID, string teamName)
        {
            var svJsonResResult = new WebResResult();
            try
            {
                teamName = teamName.EscapeTsql();
                var proID = "";
                if (!InjectionFilter.CheckSqlInjection(sysID))
                {
                    // Excluding the team's own SysID lets a rename to its current name pass the
                    // duplicate check. The insert path has no such exclusion and checks against
                    // every team.
                    proID += " and SysID<>'" + sysID.Replace("'", "''") + "'";
                }
                if (!InjectionFilter.CheckSqlInjection(teamName))
                {
                    #region 添加修改判断重名
                    // Counts non-deleted teams with the same name. For example, renaming team A to
                    // B when a team B exists gives a count of 1, so the method returns before any
                    // write.
                    var countNext = Convert.ToInt32(DbHelperSQL.GetSingle("select count(*) from BasUSTeam where IsDelete=" + ConstUtil.False + " and TeamName='" + teamName + "'" + proID + ""));
                    if (countNext > 0)
                    {
                        svJsonResResult.Msg = "重名，请重新输入!";
                        return svJsonResResult.ToJSON();
                    }
                    #endregion
                    #region
                    // The same check on sysID that shaped the duplicate filter also chooses
                    // between update and insert, so the two decisions always agree.
                    if (!InjectionFilter.CheckSqlInjection(sysID))
                    {
                        string[] commandTextArray = new string[7];
                        commandTextArray[0] = "update BasUSTeam set TeamName='";
                        commandTextArray[1] = teamName;
                        commandTextArray[2] = "',LastUpdateTime='";
                        DateTime nowTime = TDateTime.Now;
                        // The timestamp is written as yyyy-MM-dd HH:mm:ss text inside the string
                        // literal.
                        commandTextArray[3] = nowTime.ToString("yyyy-MM-dd HH:mm:ss");
                        commandTextArray[4] = "' where IsDelete=" + ConstUtil.False + " and SysID='";
                        commandTextArray[5] = sysID.Replace("'", "''");
                        commandTextArray[6] = "'";
                        var commandText = string.Concat(commandTextArray);
                        // The affected-row count decides the message. The update also requires
                        // IsDelete to be ConstUtil.False, so a deleted or unknown SysID changes
                        // zero rows and reports 修改失败.
                        if (DbHelperSQL.ExecuteSql(commandText) > 0)
                        {
                            svJsonResResult.RetCode = ConstUtil.One;
                            svJsonResResult.Msg = "修改成功!";
                        }
                        else
                        {
                            svJsonResResult.Msg = "修改失败!";
                        }
                    }
                    else
                    {
                        // The insert writes IsDelete as ConstUtil.False, plus TeamName and
                        // CreateTime; no SysID is written here.
                        string[] commandTextArray = new string[5];
                        commandTextArray[0] = "Insert Into BasUSTeam(IsDelete,TeamName,CreateTime) values(" + ConstUtil.False + ",'";
                        commandTextArray[1] = teamName;
                        commandTextArray[2] = "','";
                        DateTime nowTime = TDateTime.Now;
                        commandTextArray[3] = nowTime.ToString("yyyy-MM-dd HH:mm:ss");
                        commandTextArray[4] = "')";
                        var commandText = string.Concat(commandTextArray);
                        if (DbHelperSQL.ExecuteSql(commandText) > 0)
                        {
                            svJsonResResult.RetCode = ConstUtil.One;
                            svJsonResResult.Msg = "添加成功!";
                        }
                        else
                        {
                            svJsonResResult.Msg = "添加失败!";
                        }
                    }
                    #endregion
                }
                else
                {
                    // Reached when teamName fails the check; nothing is written.
                    svJsonResResult.Msg = "团队名称无效!";
                }
            }
            catch (Exception ex)
            {
                svJsonResResult.Msg = ex.ToString();
            }
            return svJsonResResult.ToJSON();
        }

        #endregion

        #region 删除物流团队

        /// <summary>
        /// Leaves the BasUSTeam row untouched. It detaches the team by setting BelongToTeamID to
        /// null for every user in it and stamping LastUpdateTime.
        /// </summary>
        public string DeleteUserTeam(string teamID)
        {
            var svJsonResResult = new WebResResult();
            try
            {
                if (!InjectionFilter.CheckSqlInjection(teamID))
                {
                    // Placeholder {0} is the id and {1} the timestamp, although {1} appears first
                    // in the text.
                    string commandText = string.Format("update [User] set BelongToTeamID=null,LastUpdateTime='{1}' where BelongToTeamID='{0}'", teamID.Replace("'", "''"), TDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Success needs at least one user row to change, so a team with no members
                    // reports 删除失败.
                    if (DbHelperSQL.ExecuteSql(commandText) > 0)
                    {
                        svJsonResResult.RetCode = ConstUtil.One;
                        svJsonResResult.Msg = "删除成功!";
                    }
                    else
                    {
                        svJsonResResult.Msg = "删除失败!";
                    }
                }
                else
                {
                    svJsonResResult.Msg = "缺少团队ID!";
                }
            }
            catch (Exception ex)
            {
                svJsonResResult.Msg = ex.ToString();
            }
            return svJsonResResult.ToJSON();
        }

        #endregion

        #region 判断是否有组员

        /// <summary>
        /// Here RetCode ConstUtil.One means the team has no users. Any user with that
        /// BelongToTeamID, deleted or not since IsDelete is not checked, gives the 该团队下有组员 message
        /// with no RetCode.
        /// </summary>
        public string IsHaveUserUnderUserTeam(string teamID)
        {
            var svJsonResResult = new WebResResult();
            try
            {
                if (!InjectionFilter.CheckSqlInjection(teamID))
                {
                    string commandText = "select count(*) from [User] where BelongToTeamID='" + teamID.Replace("'", "''") + "'";
                    if ((int)DbHelperSQL.GetSingle(commandText) > 0)
                    {
                        svJsonResResult.Msg = "该团队下有组员!";
                    }
                    else
                    {
                        svJsonResResult.RetCode = ConstUtil.One;
                        svJsonResResult.Msg = "";
                    }
                }
                else
                {
                    svJsonResResult.Msg = "缺少团队ID!";
                }
            }
            catch (Exception ex)
            {
                svJsonResResult.Msg = ex.ToString();
            }
            return svJsonResResult.ToJSON();
        }

        #endregion

        #region 搜索没有物流团队的用户
        /// <summary>
        /// Searches users for the add-to-team dialog. Type "0" searches all non-deleted users with
        /// no team filter. Type "1" lists non-deleted users of teamID. Any other type returns 参数无效.
        /// </summary>
        public string GetUserNoUserTeam(string searchUser, string dialogAddUserForTeamUserType, string teamID)
        {
            var svJsonResResult = new WebResResult();
            try
            {
                if (dialogAddUserForTeamUserType == "0")
                {
                    var proID = "";
                    searchUser = searchUser.EscapeTsql();
                    if (!InjectionFilter.CheckSqlInjection(searchUser))
                    {
                        // The parentheses keep the OR inside the search, so the IsDelete condition
                        // still applies. For example, searchUser li adds "and (LoginName like
                        // '%li%' or UserName like '%li%')". When searchUser fails the check, no
                        // search filter is added.
                        proID += " and (LoginName like '%" + searchUser + "%'";
                        proID += " or UserName like '%" + searchUser + "%')";
                    }
                    var strSql = @"  
                        SELECT SysID,LoginName+' '+UserName as UserName FROM [User] 
                        WHERE IsDelete=" + ConstUtil.False + " " + proID;
                    var dt = DbHelperSQL.ExecuteDataTable(strSql);
                    svJsonResResult.Value = dt;
                    svJsonResResult.RetCode = ConstUtil.One;
                }
                else if (dialogAddUserForTeamUserType == "1")
                {
                    // Type "1" needs a teamID that passes the check; otherwise it returns 缺少团队ID
                    // without querying.
                    if (!InjectionFilter.CheckSqlInjection(teamID))
                    {
                        var proID = "";
                        searchUser = searchUser.EscapeTsql();
                        if (!InjectionFilter.CheckSqlInjection(searchUser))
                        {
                            proID += " and (LoginName like '%" + searchUser + "%'";
                            proID += " or UserName like '%" + searchUser + "%')";
                        }
                        // proID is passed as a format argument, so braces typed into the search
                        // are not read as placeholders.
                        var strSql = string.Format(@" 
                        SELECT SysID,LoginName+ ' '+UserName as UserName FROM [User] 
                        WHERE IsDelete=" + ConstUtil.False + " {0} and BelongToTeamID='{1}'", proID, teamID.Replace("'", "''"));
                        var dt = DbHelperSQL.ExecuteDataTable(strSql);
                        svJsonResResult.Value = dt;
                        svJsonResResult.RetCode = ConstUtil.One;
                    }
                    else
                    {
                        svJsonResResult.Msg = "缺少团队ID!";
                    }
                }
                else
                {
                    svJsonResResult.Msg = "参数无效!";
                }
            }
            catch (Exception ex)
            {
                svJsonResResult.Msg = ex.ToString();
            }
            return svJsonResResult.ToJSON();
        }
        #endregion

        #endregion
    }
}
