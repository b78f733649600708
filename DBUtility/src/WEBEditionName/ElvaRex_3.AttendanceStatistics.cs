/*
 * Builds SQL Server query text from caller filters and runs it through ServerBasis against the
 * database named by DBName, returning attendance tables or simple answers. The statistics list
 * creates attendance_statistics if it is missing. It then refills that table from attendance_card
 * on every call, counts the filtered rows and pages them through a stored procedure. The other
 * methods read detail, date-range, user and photo rows directly. Each caller value placed inside a
 * SQL literal first passes through QuoteSqlText.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

using Model;

namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// ERPV3DravoZo 98 3
	/// </summary>
	partial class ElvaRex_3 : BaseWEBEditionName
	{

		/// <summary>
		/// 获取考勤统计信息
		/// </summary>
		public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
		{
			string QueryWhere = string.Empty;

			#region 加入日期条件
			// The date filter is added only when both ends are given, so a single bound is
			// ignored; between includes both ends.
			if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
			{
				string[] pars = new string[6];
				pars[0] = QueryWhere;
				pars[1] = " and v.carddate between '";
				pars[2] = QuoteSqlText(starttime);
				pars[3] = "' and '";
				pars[4] = QuoteSqlText(endtime);
				pars[5] = "' ";
				QueryWhere = string.Concat(pars);
			}
			#endregion

			#region 加入人员条件
			if (!string.IsNullOrEmpty(employee))
			{
				QueryWhere = string.Concat(new string[] { QueryWhere, " and v.employeeid='", QuoteSqlText(employee), "' " });
			}
			#endregion


			// 构造执行条件
			StringBuilder strSql = new StringBuilder();
			// sysobjects rows with type 'U' are user tables, so a result of "0" means
			// attendance_statistics must be created before the refill below.
			string tableSql = "select count(1) from sysobjects where id=object_id(N'attendance_statistics') and type='U'";
			string tableCount = ServerBasis.GetSingle(DBName, tableSql);
			#region 构造统计表
			if (tableCount == "0")
			{
				strSql.Append("create table attendance_statistics(autoid int identity(1,1) primary key,employeeid varchar(50),employeename nvarchar(50),carddate datetime,latecount int,earlycount int,absentcount int)");
				ServerBasis.ExecuteSql(DBName, strSql.ToString());
			}
			#endregion

			#region 填充统计数据
			strSql = new StringBuilder();
			// The table is emptied and rebuilt on each call. Converting carddate to varchar(10)
			// with style 120 keeps only yyyy-mm-dd, so rows group per employee per day. Status
			// values 1, 2 and 3 are summed into latecount, earlycount and absentcount.
			strSql.Append(" truncate table attendance_statistics; ");
			strSql.Append(" insert into attendance_statistics(employeeid,employeename,carddate,latecount,earlycount,absentcount) ");
			strSql.Append(" select employeeid,employeename,convert(varchar(10),carddate,120), ");
			strSql.Append(" sum(case when status=1 then 1 else 0 end),sum(case when status=2 then 1 else 0 end), ");
			strSql.Append(" sum(case when status=3 then 1 else 0 end) from attendance_card with(nolock) ");
			strSql.Append(" group by employeeid,employeename,convert(varchar(10),carddate,120) ");
			ServerBasis.ExecuteSql(DBName, strSql.ToString());
			#endregion

			// 获取总记录数
			string countSql = "select count(1) from attendance_statistics v where 1=1 " + QueryWhere + " ";
			// The count query uses QueryWhere as built. The paging call quotes it a second time
			// because the whole subquery sits inside the @TableName string literal. For example,
			// O'Neil becomes O''Neil in the filter and O''''Neil inside that literal.
			count = ServerBasis.GetTotalNumber(DBName, countSql);
			// 构造分页存储
			string sqlTxt = string.Concat(new string[]{
				"exec Pr_AGL_GetData @TableName='(select * from attendance_statistics v where 1=1 ",
				QuoteSqlText(QueryWhere),
				") v',@PKField='autoid',@PageSize=",
				pagesize.ToString(),
				",@CurrPage=",
				page.ToString(),
				",@OrderLine='order by employeeid'"
			});
			return ServerBasis.GetDataTable(DBName, sqlTxt);
		}

		/// <summary>
		/// 获取考勤统计详细信息
		/// </summary>
		public override DataTable GetAttendanceStatLat(string employeeid, string btypeid, string starttime, string DBName)
		{
			// 构造执行条件
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" select employeeid,employeename,btypeid,btypename, ");
			strSql.Append(" carddate,bdate,edate,cardtype, ");
			strSql.Append(" latetime,earlytime,absenttime, ");
			strSql.Append(" remark ");
			strSql.Append(" from attendance_detail ");
			strSql.Append(" with(nolock) ");
			strSql.Append(" where 1=1 ");
			if (StringPlus.GetStrLen(employeeid) > 0)
			{
				strSql.Append(" and employeeid='" + QuoteSqlText(employeeid) + "' ");
			}
			// A starttime longer than two characters is compared with the yyyy-mm-dd text of
			// carddate. A value of one or two characters, such as "5", matches that day of the
			// month in every month.
			if (StringPlus.GetStrLen(starttime) > 0)
			{
				if (StringPlus.GetStrLen(starttime) > 2)
				{
					strSql.Append(" and convert(varchar(10),carddate,120) ='" + QuoteSqlText(starttime) + "' ");
				}
				else
				{
					strSql.Append(" and datepart(day,carddate) ='" + QuoteSqlText(starttime) + "' ");
				}
			}
			if (!string.IsNullOrEmpty(btypeid))
			{
				strSql.Append(" and btypeid='" + QuoteSqlText(btypeid) + "' ");
			}
			strSql.Append(" order by bdate ");
			return (ServerBasis.GetDataTable(DBName, strSql.ToString()));
		}

		public override string ifdatecount(string weeks, string DBName)
		{
			string result = "";
			// The DatePart of every matching range (Done=1, do_off null or 0) is joined with
			// commas. Rows 1 and 3 give "1,3": Substring(1) drops the leading comma, and no rows
			// gives "".
			string str2 = "SELECT e.DatePart FROM dbo.AutoExtra e where '" + QuoteSqlText(weeks) + "' between e.BeginDate and e.EndDate AND e.Done=1 and isnull(e.do_off,0)=0";
			DataTable dt = ServerBasis.GetDataTable(DBName, str2);
			if (dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i += 1)
				{
					result += "," + dt.Rows[i]["DatePart"].ToString();
				}
				result = result.Substring(1);
			}
			return (result);
		}

		/// <summary>
		/// 判断是否是在调休期间
		/// </summary>
		public override bool ifdatejiaban(string weeks, string DBName)
		{
			bool ss = false;
			string str2 = "SELECT  e.reason  FROM  dbo.IDEAapply2welfare e  WHERE e.status='4' and '" + QuoteSqlText(weeks) + "' between e.BeginDate and e.EndDate ";
			DataTable dt = ServerBasis.GetDataTable(DBName, str2);
			// Only the first returned row decides. Reason "0" gives true; any other reason, or no
			// row at all, gives false.
			if (dt.Rows.Count > 0)
			{
				if (dt.Rows[0][0].ToString() == "0")
				{
					ss = true;
				}
				else
				{
					ss = false;
				}
			}
			return (ss);
		}

		/// <summary>
		/// 获取用户信息
		/// </summary>
		public override DataTable GetUserDataTable(string DBName)
		{
			string sqlTxt = "SELECT user_Info as userid,user_id,user_name,user_descrip FROM [user] WITH(NOLOCK)";
			return (ServerBasis.GetDataTable(DBName, sqlTxt));
		}


		/// <summary>
		/// 获取拍照流水明细
		/// </summary>
		public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
		{
			string QueryWhere = "";

			#region 开始日期
			if (!string.IsNullOrEmpty(bdate))
			{
				// The start bound is exclusive. The end bound is the next midnight via DATEADD, so
				// the whole end day is included.
				QueryWhere = string.Format(" and v.carddate > '{0}' ", QuoteSqlText(bdate));
			}
			#endregion

			#region 结束日期
			if (!string.IsNullOrEmpty(edate))
			{
				QueryWhere = QueryWhere + string.Format(" and v.carddate < DATEADD(day,1,'{0}') ", QuoteSqlText(edate));
			}
			#endregion

			#region 部门或考勤组
			if (!string.IsNullOrEmpty(btypeid))
			{
				// This filter and the employee filter test left-joined columns, so photo rows with
				// no matching employee or group row drop out when either filter is set.
				QueryWhere = QueryWhere + string.Format(" and dv.AttGroupID='{0}' ", QuoteSqlText(btypeid));
			}
			#endregion

			#region 员工
			if (!string.IsNullOrEmpty(etypeid))
			{
				QueryWhere = QueryWhere + string.Format(" and e.employeeID='{0}' ", QuoteSqlText(etypeid));
			}
			#endregion

			#region 录入方式
			if (!string.IsNullOrEmpty(imagetype))
			{
				QueryWhere = QueryWhere + string.Format(" and v.imagetype='{0}' ", QuoteSqlText(imagetype));
			}
			#endregion

			string strSpe = string.Format("select v.employeeid,e.employeename,v.carddate,v.imagetype,v.imageurl from attendance_photo v with(nolock) left join employee e on v.employeeid=e.employeeID left join employee_attgroup dv on e.employeeID=dv.employeeID where 1=1 {0} order by v.carddate", QueryWhere);
			return ServerBasis.GetDataTable(DBName, strSpe);
		}

		private static string QuoteSqlText(string value)
		{
			// Null becomes an empty string, and each ' becomes ''. Callers still supply the
			// surrounding quotes.
			return value == null ? string.Empty : value.Replace("'", "''");
		}
	}
}
