using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string teamid, string DBName)
        {
            string month;
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime dtNowMonth = DateTime.Now;
                month = dtNowMonth.ToShortDateString();
            }
            else
            {
                month = aStrDate;
            }
            // Convert.ToDateTime follows the current culture, so a missing start date uses today's
            // short date string, and any date text must parse under that culture or this throws.
            DateTime dtMonth = Convert.ToDateTime(month);
            string iStrDate = dtMonth.ToString("yyyy-MM-dd 00:00:00");
            string strListDate = "";//考勤日期
            //获取主管ID
            System.Text.StringBuilder strLoginID = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                strLoginID.Append("and IsLeader =1");
            }
            else
            {
                strLoginID.AppendFormat("and IsLeader=1 and LoginID = '{0}'", EscapeSqlLiteral(aLoginID));
            }
            //加班明细
            StringBuilder sbStrIfoverTime = new StringBuilder();
            //请假明细
            StringBuilder sbStrQingJia = new StringBuilder();
            if (aType == "0")
            {
                //默认月查询
                if (string.IsNullOrEmpty(aStrDate) == false)
                {
                    //月初缺勤计算
                    strLoginID.Append(@" and convert(varchar(10), DlogTime, 21)  >=''");
                    // This month branch expects aStrDate to start with year-month, such as
                    // 2023-05. With no dash, strClinte[1] throws an index error.
                    string[] strClinte = aStrDate.Split('-');
                    int StrNmaes = strClinte[0].ToInt();
                    int StrTime = strClinte[1].ToInt();
                    // The year and month filter keeps rows in or before the given month: for 2023
                    // and 5 it matches any year before 2023, and in 2023 only months up to May.
                    sbStrIfoverTime.AppendFormat("and (Year(TukaDatetime)<{0} or YEAR(TukaDatetime)={0} and month(TukaDatetime)<={1})", StrNmaes, StrTime);
                    sbStrQingJia.AppendFormat("and (Year(StartDateTime)<{0} or YEAR(StartDateTime)={0} and month(StartDateTime)<={1})", StrNmaes, StrTime);
                }
                strListDate = "DateListStart";
                //获取考勤月份
                DataTable dtCognizance = GetCognizanceDate("CognizanceKey", iStrDate, DBName);
                if (dtCognizance.Rows.Count > 0)
                {
                    for (int i = 0; i < dtCognizance.Rows.Count; i++)
                    {
                        // Each attendance date is wrapped in item markers after the list start
                        // marker, so an empty result leaves only "DateListStart".
                        strListDate = strListDate + "DateItemStart" + dtCognizance.Rows[i]["StrDate"].ToString() + "DateItemEnd";
                    }
                }
            }
            else if (aType == "1")
            {
                //按时间查询
                //加入组长查询
                if (string.IsNullOrEmpty(teamid) == false)
                {
                    string teamList = ToSqlInList(teamid);
                    sbStrIfoverTime.AppendFormat("and EmpGroupId in({0})", teamList);
                    sbStrQingJia.AppendFormat("and EmpGroupId in({0})", teamList);
                }
                if (string.IsNullOrEmpty(aStrDate) == false && string.IsNullOrEmpty(aEndDate) == false)
                {
                    // The leave filter also tests TukaDatetime, the same column as the overtime
                    // filter.
                    sbStrIfoverTime.AppendFormat(@" and TukaDatetime BETWEEN '{0}' and '{1}'", EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                    sbStrQingJia.AppendFormat(@" and TukaDatetime BETWEEN '{0}' and '{1}'", EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                }
                else if (string.IsNullOrEmpty(aStrDate) == false)
                {
                    sbStrIfoverTime.AppendFormat("and TukaDatetime >'{0}'", EscapeSqlLiteral(aStrDate));
                    sbStrQingJia.AppendFormat("and TukaDatetime >'{0}'", EscapeSqlLiteral(aStrDate));
                }
            }
            // The four fragments are placed in a fixed order: overtime, leave, supervisor, then
            // date list.
            string strSqlFormat = "SELECT_PUNCH_LIST {0} {1} {2} {3}";
            object[] arr = { sbStrIfoverTime, sbStrQingJia, strLoginID, strListDate };
            string sbSql = String.Format(strSqlFormat, arr);
            StringBuilder sb = new StringBuilder();
            string strCheckSql = "FIELD_CHECK_SQL";
            // The check result must be exactly "1" to run the extra statement; a null result
            // throws here.
            string p = new DatabaseHelper().DB(DBName).GetSingle(strCheckSql).ToString();
            if (p == "1")
            {
                sb = new StringBuilder();
                sb.Append(@"u.OperType convert(varchar(20),CASE l.OperType WHEN '0032001' THEN '上班' WHEN '0032002' THEN '下班' END) AS OperType,");
                new DatabaseHelper().DB(DBName).ExecuteSql(sb.ToString());
            }

            sb = new StringBuilder();

            sb.Append(@"CONVERT(varchar(20),dateadd(DAY,-1,CONVERT(DATETIME,Convert(varchar(10),u.TukaDatetime,23)))+' '+Convert(varchar(8),case 
		when DateDiff(d,convert(datetime,isnull(u.KQCTList_SubTime,u.KQCTList_DueTime)),convert(datetime,u.KQCTList_DueTime))>0 then isnull(u.KQCTList_SubTime,u.KQCTList_DueTime)
		else u.KQCTList_DueTime end,108)) as KQCTList_DueTime,");
            sb.Append(@"u.HdPayHour2,");
            sb.Append(@"u.PayHour,");
            sb.Append(@"u.HdPayhourTotal,");

            sb.Append(@"u.JiaBanHours,");
            sb.Append(@"u.ChiDaoHours,");
            sb.Append(@"u.ZaoTuiHours,");

            sb.Append(@"u.KuangGongHours,");
            sb.Append(@"u.CardSettingsType,");
            sb.Append(@"u.ShenTiName,");
            sb.Append(@"u.TeamDefaultCardType,");

            sb.Append(@"u.chuchaihours,");
            sb.Append(@"u.bujihours,");
            sb.Append(@"u.tingdianhours,");
            sb.Append(@"u.chulihours,");
            sb.Append(@"u.TukaDatetime,");
            sb.Append(@"KQCTList_LieuBeforeTime,");
            sb.Append(@"cast((Cast(u.kq_quekatimes as varchar(10))+isnull('(卡'+seachsele2+')','')+isnull([KQCTList_LieuBeforeTime],'')) as varchar(4000)) as kq_quekatimes, ");
            sb.Append(@"u.loginid as orderNo ");
            new DatabaseHelper().DB(DBName).ExecuteSql(sb.ToString());

            // The insert must run before the count and page queries, which read its result.
            string sqlStrJoin = "INSERT_PUNCH_LIST " + sbSql;
            new DatabaseHelper().DB(DBName).Query(sqlStrJoin);
            string sqlCount = "COUNT_PUNCH_LIST";
            DataTable temp = new DatabaseHelper().DB(DBName).Query(sqlCount).Tables[0];
            // The total is read from the first row and column of the count result; it is filled
            // even when the page is empty.
            recordCount = temp.Rows[0][0].ToString().ToInt();
            // The second value is page + pageSize, not page * pageSize, so page here acts as a
            // zero-based row offset: page 20 with pageSize 10 asks for rows 21 to 30.
            string sqlPageJoin = string.Format("PAGE_PUNCH_LIST {0} {1}", page + 1, page + pageSize);
            temp = new DatabaseHelper().DB(DBName).Query(sqlPageJoin).Tables[0];

            return temp;
        }

#if false // repeat of PunchListQuery.UnfinishedAndCarLoadBills.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling single quotes keeps a value inside its SQL string literal: O'Neil becomes
            // O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        private static string ToSqlInList(string values)
        {
            // Empty or blank entries are dropped, so "1,,2 " gives '1','2'. If every entry is
            // blank the result is empty and the query gets an empty in().
            return string.Join(",", values.Split(',')
                .Select(v => v.Trim())
                .Where(v => v.Length > 0)
                .Select(v =>
                {
                    // An entry that is already quoted is unwrapped and un-doubled first, then
                    // quoted once more, so 'a' and a both become 'a'.
                    if (v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'"))
                    {
                        v = v.Substring(1, v.Length - 2).Replace("''", "'");
                    }
                    return "'" + EscapeSqlLiteral(v) + "'";
                }).ToArray());
        }
    }
}
