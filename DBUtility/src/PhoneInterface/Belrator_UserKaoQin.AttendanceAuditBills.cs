/*
 * Reads and writes attendance data for the phone interface. GetUserKaoQinState tries several
 * queries against the daily schedule and team tables, in a fixed order, to return a user's
 * clock-in and clock-out state for today. SubmitUserKaoQinAuditBill builds a stored-procedure call
 * plus an image list and a photo list, and sends all three through SqlHelper.ExecuteSqlTran. When
 * that fails, it pushes a message to the user. The image and approval-record getters call stored
 * procedures with bound parameters.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 用户考勤类
    /// </summary>
    public partial class Belrator_UserKaoQin
    {
        public DataTable GetUserKaoQinState(string DbName, string LoginID, string TeamID)
        {
            // This table is what the method returns when nothing else is returned. An exception
            // ends the method with dt as last assigned, and the message put in str is not
            // returned.
            DataTable dt = new DataTable();
            string str = "";
            try
            {
                StringBuilder strSql = new StringBuilder();
                string strWhere, SqlWhere;
                DataTable ds;
                DateTime dtNow = DateTime.Now;
                // Today becomes an eight-digit yyyyMMdd value that is compared directly with
                // StartDate and EndDate. A null EndDate counts as 99991231, so an open-ended row
                // covers every later day.
                SqlWhere = dtNow.ToString("yyyyMMdd");
                string safeLoginID = EscapeSqlLiteral(LoginID);
                string safeTeamID = EscapeSqlLiteral(TeamID);
                //根据当前登录人ID确认考勤类型，按时返回对应考勤状态。
                strWhere = string.Format(@"and isnull(WorkTime,0)<=(select curTime from #miTimer) and '{0}'
 between StartDate and isnull(EndDate,99991231) and LoginID='{1}' order by StartDate Desc", SqlWhere, safeLoginID);
                // The first check looks for the newest schedule row covering today whose WorkTime
                // (null counts as 0) is not after curTime from #miTimer. Only whether such a row
                // exists is used.
                dt=SqlHelper.GetDataTable(SqlHelper.CreateSqlStringInit(DbName) +
                     SqlHelper.CreateSqlString("tb_OA_dailySchedule", strWhere, "top 1 Status"), CommandType.Text);
                // When that row exists, the team settings are returned. The team is taken from
                // tbPubUser by LoginID rather than from the TeamID argument.
                if (dt.Rows.Count > 0)
                {
                    strWhere = string.Format(@"And TeamID=(select TeamID from tbPubUser where LoginID='{0}')", safeLoginID, safeTeamID);
                    dt = SqlHelper.GetDataTable(SqlHelper.CreateSqlStringInit(DbName) +
                        SqlHelper.CreateSqlString("tbPubTeam", strWhere, "top 1 ClockInState,ClockOutState,IsClockInRequired,IsClockoutRequired"), CommandType.Text);
                    return dt;
                }
                // ds holds every schedule row for this user that covers today, with no status or
                // team filter.
                strWhere = string.Format(@"and StartDate<={0} and ISNULL(EndDate,99991231)>={0} and LoginID='{1}'", SqlWhere, safeLoginID);
                ds = SqlHelper.GetDataTable(SqlHelper.CreateSqlStringInit(DbName) +
                    SqlHelper.CreateSqlString("tb_OA_dailySchedule", strWhere, "*"), CommandType.Text);
                // The join adds the team's required flags and keeps only rows of the given TeamID
                // whose Status is neither 4 nor 5. Its filter contains all of ds's filter, so an
                // empty ds always means an empty dt here.
                StringBuilder cmd = strSql.Append(string.Format(@"select a.IsClockInRequired,a.IsClockoutRequired,b.ClockInState,b.ClockOutState,b.RestState,b.RestState2,b.RestState3
 from tbPubTeam a,dbo.Tb_OA_DailySchedule b where a.teamid=b.TeamID and b.StartDate<={0} 
and isnull(b.EndDate,99991231)>={0} and a.TeamID='{1}' and b.Status<>4 and b.Status<>5
 and b.LoginID='{2}'", SqlWhere, safeTeamID, safeLoginID));
                dt = SqlHelper.GetDataTable(SqlHelper.CreateSqlStringInit(DbName) + SqlHelper.CreateSqlString(cmd), CommandType.Text);
                // When the schedule and the team both match, the state columns of one schedule row
                // for this team are returned.
                if (ds.Rows.Count > 0 && dt.Rows.Count > 0)
                {
                    strWhere = string.Format(@"and StartDate<={0} and isnull(EndDate,99991231)>={0} and TeamID='{1}' and LoginID='{2}'", SqlWhere, safeTeamID, safeLoginID);
                    dt = SqlHelper.GetDataTable(SqlHelper.CreateSqlStringInit(DbName) +
                        SqlHelper.CreateSqlString("tb_OA_dailySchedule", strWhere, "top 1 ClockInState,ClockOutState,RestState,RestState2,RestState3"), CommandType.Text);
                    return dt;
                }
                // When schedule rows exist but none passes the team and status filter, the method
                // falls back to the settings of the user's team from tbPubUser. When ds is empty,
                // the method reaches the end and returns the empty join result.
                if (ds.Rows.Count > 0 && dt.Rows.Count == 0)
                {
                    strWhere = string.Format(@"And TeamID=(select TeamID from tbPubUser where LoginID='{0}')", safeLoginID, safeTeamID);
                    dt = SqlHelper.GetDataTable(SqlHelper.CreateSqlStringInit(DbName) +
                                 SqlHelper.CreateSqlString("tbPubTeam", strWhere, "top 1 ClockInState,ClockOutState,IsClockInRequired,IsClockoutRequired"), CommandType.Text);
                    return dt;
                }
            }
            catch (Exception) { str = "服务器内部错误。"; }
            return dt;
        }

        /// <summary>
        /// Each single quote is doubled so the value stays inside a quoted literal; for example,
        /// a'b becomes a''b. A null value stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool SubmitUserKaoQinAuditBill(SubmitUserKaoQinAuditBillObject back)
        {
             string strName = "up_InterFace_Auto_UserKaoQinSubmit";
             // An empty DocNo or Flag_Image is sent as the fixed text 自动生成 instead. The values are
             // passed by position, so their order in this array matters.
             object[] cc = { "JaldeNor","<encrypted-connection-string>", back.LoginID, (back.DocNo == "" ? "自动生成" : back.DocNo), back.TeamID, DateFunction.GetDateStart(),
                                                back.Reason, back.StateType, back.LinkManName, back.LinkManTel, (back.Flag_Image == "" ? "自动生成" : back.Flag_Image), back.SstateS, back.VacationAndAbsenceModel, back.OperateModel, back.EventDate, back.AskForLeaveDate};
             string str = Tb_System_InterfaceClass.InsertUpDateDeleteString(strName, cc);

            PublicClassInfo pub = new PublicClassInfo();
            string cmdtext, parmwhere;
            cmdtext = DateFunction.GetDateStart();
            parmwhere = "";
            for (int i = 0; i < back.autoNoImg.Length; i++)
            {
                string arrs = CommClass.SqlHelpers(back.autoNoImg[i], "/r").Replace("'", "");
                // i is passed by ref, so UseParameter can move the loop index. Each result is
                // followed by a comma, which leaves a trailing comma at the end.
                parmwhere += sqlText.UseParameter(back.autoNoImg[i], "/r", ref i) + ",";
            }
            String photoNameS = "";
            for (int i = 0; i < back.photoName.Length; i++)
            {
                string arrs = CommClass.SqlHelpers(back.photoName[i], "/r").Replace("'", "");
                // Photo names follow the same pattern and give a second comma-terminated list.
                photoNameS += sqlText.UseParameter(back.photoName[i]," / r", ref i) + ",";
            }

            // The call string and both lists are handed to ExecuteSqlTran together, in this order.
            List<string> parameterList = new List<string>();
            parameterList.Add(str);
            parameterList.Add(parmwhere);
            parameterList.Add(photoNameS);

            object result=  SqlHelper.ExecuteSqlTran(SqlHelper.CreateSqlStringInit("JaldeNor") + SqlHelper.CreateSqlString(cmdtext), parameterList);
            // Only an int result or the exact string success counts as success; anything else is
            // treated as failure.
            if(result is int || "success".Equals(result))
            {
                return true;
            }
            else
            {
                // On failure, the user gets a push message asking them to submit again, and false
                // is returned.
                SendMessageXG xg = new SendMessageXG();
                xg.CloudPush(back.TeamID,back.LoginID, "服务器发生异常,请客户到系统中重新提交考勤单据!", "订单提交", "订单状态变更提示", back.SstateS, "", "");
                return false;
            }
        }

        /// <summary>
        /// 获取用户考勤审批单图片
        /// </summary>
        /// <param name="back">获取用户考勤审批单图片</param>
        /// <returns></returns>
        public DataTable GetUserKaoQinAuditBillImage(GetUserKaoQinAuditBillImageObject back)
        {
            string insert = "Submit_DocInfo_dailyscheduleImage_get";
            // LoginID and DocNo are bound as SqlParameter values, so they need no quoting.
            // back.DbName selects the database.
            DataTable dt =  SqlHelper.GetDataTable(back.DbName, CommandType.StoredProcedure, insert, new System.Data.SqlClient.SqlParameter("@LoginID", back.LoginID), new System.Data.SqlClient.SqlParameter("@DocNo", back.DocNo));
            return dt;
        }
        /// <summary>
        /// 获取用户考勤审批单审批记录
        /// </summary>
        /// <param name="back">获取用户考勤审批单-审批记录</param>
        /// <returns></returns>
        public DataTable GetUserKaoQinAuditBillAuditDetail(GetUserKaoQinAuditBillImageObject back)
        {
            string insert = "rp_OA_BillApprovalRecord_get";
            // This call has the same shape as the image getter but uses the approval-record
            // procedure.
            DataTable dt = SqlHelper.GetDataTable(back.DbName, CommandType.StoredProcedure, insert, new System.Data.SqlClient.SqlParameter("@LoginID", back.LoginID), new System.Data.SqlClient.SqlParameter("@DocNO", back.DocNo));
            return dt;
        }

    }
}
