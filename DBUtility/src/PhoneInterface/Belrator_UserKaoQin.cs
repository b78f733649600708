/*
 * Serves the phone interface's attendance sign-in and sign-out data. GetUserKaoQinList first asks
 * a stored procedure whether records exist for the date range. Only then does it build a paged SQL
 * query that groups sign records by person and date and joins them to the web user table.
 * SubmitKaoQinSay posts a comment on a sign record through a stored procedure and wraps the
 * outcome in a ReturnList. Both methods resolve the target database from DbName through
 * PublicClassInfo.DataBaseName.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_UserKaoQin
    /// </summary>
    public partial class Belrator_UserKaoQin
    {
        /// <summary>
        /// Shared helper used by SubmitKaoQinSay to map DbName to a database name;
        /// GetUserKaoQinList creates its own instance instead.
        /// </summary>
        PublicClassInfo pubcls = new PublicClassInfo();

        #region 考勤签到签退
        /// <summary>
        /// 转换出为星期几
        /// </summary>
        /// <returns></returns>
        public string Week()
        {
            string[] days = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };//此处填写你需要在页面上显示的格式
            // DayOfWeek counts from Sunday as 0, matching the array order, so a Wednesday (3)
            // yields "星期三".
            return days[(int)DateTime.Now.DayOfWeek];
        }

        /// <summary>
        /// 返回考勤记录
        /// </summary>
        /// <param name="DbName">连接串</param>
        /// <param name="LoginID">登录人员</param>
        /// <param name="BeginDate">起始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="OneSelf">是否需要自己</param>
        /// <param name="UseID">查询员工ID</param>
        /// <param name="State">查询状态</param>
        /// <param name="TeamID">登录团队ID</param>
        /// <param name="PageNum">页面数</param>
        /// <returns></returns>
        public DataTable GetUserKaoQinList(string DbName, string LoginID, string BeginDate, string EndDate, string OneSelf, string UseID, string State, string TeamID, int PageNum)
        {
            DataTable dt = new DataTable();
            string str = "";
            try
            {
                Boolean _isback = false; StringBuilder SB = new StringBuilder();
                string UsLike = "", UsState = "";
                string NowDate = DateTime.Now.ToString("yyyy-MM-dd");
                SqlParameter[] paras ={ new SqlParameter("@BeginDate",BeginDate),new SqlParameter("@EndDate",EndDate)};
                // The existence check uses only the date range; when it reports nothing, the query
                // below is skipped and an empty table is returned.
                if (DbHelperSQL.Exists(CommandType.StoredProcedure, "view_UK_SignBoss3", paras))
                {
                    _isback = true;
                }
                else
                {
                    _isback = false;
                }
                if (_isback)
                {
                    // OneSelf "1" matches the login against either the LoginID or OpenID column.
                    // Otherwise a non-empty UseID looks up that employee, and the caller's own
                    // LoginID is used when UseID is empty.
                    if (OneSelf == "1")
                    {
                        UsLike = "and (LoginID=@LoginID or OpenID=@LoginID)";
                    }
                    else
                    {
                        if (UseID.ToString() != "")
                        {
                            UsLike = "and LoginID=@UseID ";
                        }
                        else
                        {
                            UsLike = "and LoginID=@LoginID ";
                        }
                    }
                    // State "2" keeps sign-in types 1 and 3, and "3" keeps sign-out types 2 and 4.
                    // Any other value adds no type filter.
                    if (State == "2")
                    {
                        UsState = "and((SignType = 1) or (SignType = 3))";
                    }
                    else if (State == "3")
                    {
                        UsState = "and((SignType = 2) or (SignType = 4))";
                    }
                    // The SqlHeader app setting is a column-name prefix, so both identity columns
                    // are built from it.
                    string H_OpenID = System.Configuration.ConfigurationManager.AppSettings["SqlHeader"].ToString() + "OpenID";
                    string H_UserName = System.Configuration.ConfigurationManager.AppSettings["SqlHeader"].ToString() + "UserName";
                    PublicClassInfo pub = new PublicClassInfo();
                    string BossUser = "";
                    DataTable tem = DbHelperSQL.GetDataTable(pub.DataBaseName(DbName), CommandType.Text, "Select " + H_OpenID + " from Memo_BaseComDeploy where " + H_OpenID + " is not null and " + H_OpenID + "<>''");
                    // When more than five config rows have a non-empty OpenID column, both columns
                    // are selected. The SQL below then reads "select <OpenID>,<UserName> OpenID",
                    // so the user-name column is what gets the OpenID alias. Both columns also end
                    // up in the GROUP BY.
                    if ((tem.Rows.Count > 5))//限制通过企业号接口链接Boss的最大数量
                    {
                        string[] strs = new string[]
                        {
                            H_OpenID,",",H_UserName
                        };
                        BossUser = String.Concat(strs);
                    }
                    else if (pub.IsOpenID(DbName, LoginID))
                    {
                        BossUser = H_OpenID;
                    }
                    else
                    {
                        BossUser = H_UserName;
                    }
                    // Per grouped date, SignState is the highest sign type, while qianTime and
                    // qiaoTime count sign-in (1,3) and sign-out (2,4) rows. Each subquery reuses
                    // the same person filter. Rows with no OpenID are dropped, and the rest take
                    // user details from the team's matching web user.
                    SB.Append(@"
;with temp as (
select " + BossUser + @" OpenID,[SignState] = ( select max(SignType) from [dbo].[Belrator_UserKaoQinList] where SignDate = t.SignDate " + UsLike + @" ),
     SignDate ComPayDate,
     SignTime ComPayTime,
     BelongMonth ComBelongMonth,
     (select MAX(isnull(SignTeam,0)) from dbo.Belrator_UserKaoQinList where SignDate = t.SignDate " + UsLike + @") SignTeam,
     (select count(1) from dbo.Belrator_UserKaoQinList where SignDate = t.SignDate " + UsLike + @" and isnull(SignType,0) in (1,3)) qianTime,
     (select count(1) from dbo.Belrator_UserKaoQinList where SignDate = t.SignDate " + UsLike + @" and isnull(SignType,0) in (2,4)) qiaoTime
     from [dbo].[Belrator_UserKaoQinList] t where 1=1 " + UsLike + @"  " + UsState + @"   group by " + BossUser + @",SignDate,SignTime,BelongMonth),
u as (
select u.*, t.* from  temp t
 left join Belrator_UsersWeb u
on t.OpenID=u.LoginID and u.TeamID=@TeamID  where t.OpenID is not null
 ) 
select * from (select row_number()over(order by ComPayDate desc)Row, * from u)tab where Row>'" + (PageNum - 1) * 10 + @"'and Row<='" + PageNum * 10 + @"'
							");
                    // Null arguments become empty strings so every parameter named in the SQL is
                    // always bound.
                    SqlParameter[] listParas =
                    {
                        new SqlParameter("@LoginID", LoginID ?? ""),
                        new SqlParameter("@UseID", UseID ?? ""),
                        new SqlParameter("@TeamID", TeamID ?? "")
                    };
                    // Pages hold 10 rows ordered by newest date first: PageNum 1 gives rows 1–10,
                    // and PageNum 3 gives rows 21–30.
                    dt = DbHelperSQL.GetDataTable(pub.DataBaseName(DbName), CommandType.Text, SB.ToString(), listParas);

                }
            }
            catch (Exception ex)
            {
                // On any error, the table returned is whatever dt held, normally the empty one
                // created at the start.
                str = ex.Message;
            }
            return dt;
        }

        /// <summary>
        /// 考勤签到签退评论
        /// </summary>
        /// <param name="DbName">连接串</param>
        /// <param name="LoginID">登录人员</param>
        /// <param name="SignType">签到类型</param>
        /// <param name="SignID">签到ID</param>
        /// <param name="Say">评论内容</param>
        /// <param name="Date">考勤日期</param>
        /// <param name="TimeID"></param>
        /// <param name="TeamID">登录团队ID</param>
        /// <returns></returns>
        public List<ReturnList> SubmitKaoQinSay(string DbName, string LoginID, string SignType, string SignID, string Say, string Date, string TimeID, string TeamID)
        {
            string OK = "0";
            string str = "";
            List<ReturnList> lis = new List<ReturnList>();
            try
            { 
                StringBuilder SBTeam = new StringBuilder();
                string NowDate = DateTime.Now.ToString("yyyy-MM-dd");
                // The procedure receives LoginID as @SayID and TimeID as @SignTime. Null inputs
                // are passed as empty strings.
                SBTeam.Append("exec proc_host_UK_SignSay @Say=@Say,@SignDate=@SignDate,@SayID=@SayID,@SignType=@SignType,@SignTime=@SignTime,@TeamID=@TeamID");
                SqlParameter[] paras =
                 {
                             new SqlParameter("@Say",Say ?? ""),
                             new SqlParameter("@SignDate",Date ?? ""),
                             new SqlParameter("@SayID",LoginID ?? ""),
                             new SqlParameter("@SignType",SignType ?? ""),
                             new SqlParameter("@SignTime",TimeID ?? ""),
                             new SqlParameter("@TeamID",TeamID ?? "")
                         };
                int result = DbHelperSQLP.ExecuteSql(pubcls.DataBaseName(DbName), SBTeam.ToString(), paras);
                // Success means at least one row was reported affected: "1" for a positive count,
                // "0" otherwise.
                if (result <= 0)
                {
                    OK = "0";
                }
                else
                {
                    OK = "1";
                }
                List<ReturnList> bll = lis;
                ReturnList api = new ReturnList();
                api.success = OK.ToString();
                api.message = "";
                api.extraData = "";
                bll.Add(api);
            }
            catch (Exception ex)
            {
                // On an exception, success keeps its current value, normally "0", and the
                // exception message fills both message and extraData. In either path the list
                // holds a single entry.
                str = ex.Message;
                List<ReturnList> bll = lis;
                ReturnList api = new ReturnList();
                api.success = OK.ToString();
                api.message = ex.Message;
                api.extraData = ex.Message;
                bll.Add(api);
            }
            return lis;

        }

        #endregion

    }
}
