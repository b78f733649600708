/*
 * Manages the members of a user team through raw SQL strings run by DBbase on GetCon(170), with
 * each action returning a WebResResult serialized to JSON. Text values are spliced into the SQL
 * after their single quotes are doubled, either inline or through EscapeSqlValue. Adding a member
 * takes one of two paths chosen by the dialog type: one stores the team leader's number as the
 * adder, and the other appends the member after the team's highest sort value. Removing a member
 * marks rows as deleted instead of deleting them, and the read actions return the raw DataTable in
 * data.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BLL;
using Model;
// ReSharper disable InconsistentNaming

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController 
    {
        /// <summary>
        /// 向班组添加成员
        /// </summary>
        /// <param name="num">人员编号</param>
        /// <param name="teamID">班组ID</param>
        /// <param name="dialogAddUserForTeamUserType">添加类型</param>
        /// <returns></returns>
        public string AddUserToUserTeam(string num, string teamID, string dialogAddUserForTeamUserType)
        {
            // code stays unset on every path except success, where it becomes 200. Callers can
            // tell outcomes apart by code alone.
            WebResResult result = new WebResResult();
            try
            {
                // An empty or null num skips all database work and returns the "未登录" message.
                if (String.IsNullOrEmpty(num) == false)
                {
                    if (dialogAddUserForTeamUserType == "选中成员")
                    {
                        string strZYZ = "";
                        string strSearch = "";
                        string strTeamLeaderNum = string.Format("select LeaderNum from UserTeam where ID='{0}'", EscapeSqlValue(teamID));
                        DataTable dtTeamLeader = DBbase.ExecDataTable(strTeamLeaderNum, DBbase.GetCon(170));
                        // If the team query returns several rows, only the last row's LeaderNum is
                        // kept. If it returns no rows, strZYZ stays empty.
                        foreach (DataRow dataRow in dtTeamLeader.Rows)
                        {
                            strZYZ = dataRow["LeaderNum"].ToString();
                        }
                        if (string.IsNullOrEmpty(strZYZ) == false)
                        {
                            // AddUserNum stores the leader number with a leading comma. For
                            // example, leader 1002 gives ",1002", and a team with no leader gives
                            // an empty string.
                            strSearch += string.Format(",{0}", strZYZ);
                        }
                        // Placeholder {1} is the team and {0} is the member, matching the column
                        // order UserTeamID, UserNum.
                        string strSql =
                            string.Format(
                                "insert into UserTeamDetail(ID,UserTeamID,UserNum,AddTime,AddUserNum) Values(newid(),'{1}','{0}','{2}','{3}')",
                                num.Replace("'", "''"),
                                EscapeSqlValue(teamID),
                                DateTime.Now.ToString("yyyy/M/d HH:mm:ss"),
                                EscapeSqlValue(strSearch));
                        if (DBbase.ExecNonQuery(strSql, DBbase.GetCon(170)) > 0)
                        {
                            result.code = 200;
                            result.msg = "添加班组成员成功";
                        }
                        else
                        {
                            result.msg = "添加班组成员失败";
                        }
                    }
                    else if (dialogAddUserForTeamUserType == "选中部门")
                    {
                        if (string.IsNullOrEmpty(teamID) == false)
                        {
                            int iSort = 0;
                            // isnull makes an empty team report 0, so its first member gets SortID
                            // 1. If the team's max is 4, the new row gets 5.
                            string strSql4Sort = "select isnull(max(SortID),0) as SortID from UserTeamDetail where UserTeamID='" + EscapeSqlValue(teamID) + "'";
                            DataTable dt = DBbase.ExecDataTable(strSql4Sort, DBbase.GetCon(170));
                            if (dt.Rows.Count > 0)
                            {
                                // This unboxing cast needs SortID to be stored as int. Any other
                                // column type throws, and the catch returns the exception text.
                                iSort = (int)dt.Rows[0]["SortID"];
                            }
                            string strSql =
                                string.Format(
                                    "insert into UserTeamDetail(ID,UserNum,UserTeamID,SortID,AddTime) Values(newid(),'{0}','{1}',{2},'{3}')",
                                    num.Replace("'", "''"),
                                    EscapeSqlValue(teamID),
                                    iSort + 1,
                                    DateTime.Now.ToString("yyyy/M/d HH:mm:ss"));
                            if (DBbase.ExecNonQuery(strSql, DBbase.GetCon(170)) > 0)
                            {
                                result.code = 200;
                                result.msg = "添加班组成员成功";
                            }
                            else
                            {
                                result.msg = "添加班组成员失败";
                            }
                        }
                        else
                        {
                            result.msg = "添加班组成员失败";
                        }
                    }
                    else
                    {
                        // Any dialog type other than the two handled strings gets the
                        // no-permission message.
                        result.msg = "您没有权限使用此功能！";
                    }
                }
                else
                {
                    result.msg = "未登录";
                }
            }
            catch (Exception ex)
            {
                result.msg = ex.Message;
            }
            return JSONhelper.ToJson(result);
        }

        /// <summary>
        /// 获取班组下辖人员
        /// </summary>
        /// <param name="teamID">班组ID</param>
        /// <returns></returns>
        public string GetUserUnderUserTeam(string teamID)
        {
            WebResResult result = new WebResResult();
            try
            {
                if (string.IsNullOrEmpty(teamID) == false)
                {
                    // Despite the name, this returns the team's OrganID rows, not its members.
                    string organRange = string.Format("select OrganID from UserTeam where ID='{0}'", EscapeSqlValue(teamID));
                    DataTable dt = DBbase.ExecDataTable(organRange, DBbase.GetCon(170));
                    result.code = 200;
                    result.data = dt;
                }
                else
                {
                    result.msg = "未登录";
                }
            }
            catch (Exception ex)
            {
                result.msg = ex.Message;
            }
            return JSONhelper.ToJson(result);
        }

        /// <summary>
        /// 移出班组
        /// </summary>
        /// <param name="num">人员编号</param>
        /// <returns></returns>
        public string DeleteUserFromUserTeamFun(string num)
        {
            WebResResult result = new WebResResult();
            try
            {
                if (String.IsNullOrEmpty(num) == false)
                {
                    // The WHERE clause filters only on UserNum, so the member is marked State=-1
                    // in every team they belong to. Any positive row count is reported as success.
                    string strSql = " update UserTeamDetail set State=-1,DelTime='{1}' where UserNum='{0}'";
                    string strNum = num.Replace("'", "''");
                    string strExec = string.Format(strSql, strNum, DateTime.Now.ToString("yyyy/M/d HH:mm:ss"));
                    if (DBbase.ExecNonQuery(strExec, DBbase.GetCon(170)) > 0)
                    {
                        result.code = 200;
                        result.msg = "删除成功";
                    }
                    else
                    {
                        result.msg = "删除失败";
                    }
                }
                else
                {
                    result.msg = "未登录";
                }
            }
            catch (Exception ex)
            {
                result.msg = ex.Message;
            }
            return JSONhelper.ToJson(result);
        }

        public string GetUserTeamLeader(string teamID)
        {
            WebResResult result = new WebResResult();
            try
            {
                if (string.IsNullOrEmpty(teamID) == false)
                {
                    // Selects staff with LevelID -1 and a positive State whose OrganID belongs to
                    // the given team.
                    string organRange = string.Format(@"select A.Num,A.UName,PositionForOrganID 
on B.ID=A.PositionForOrganID where A.LevelID=-1 And A.State>0 And OrganID in 
(select OrganID from UserTeam where ID='{0}')", EscapeSqlValue(teamID));
                    DataTable dt = DBbase.ExecDataTable(organRange, DBbase.GetCon(170));
                    result.code = 200;
                    result.msg = "获取成员成功";
                    result.data = dt;
                }
                else
                {
                    result.msg = "未登录";
                }
            }
            catch (Exception ex)
            {
                result.msg = ex.Message;
            }
            return JSONhelper.ToJson(result);
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. A null input stays null, and
            // string.Format then renders it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
