/*
 * Reads attendance data from the database named by DBName through DtHelper.GetWebSQLHelper, with
 * caller-supplied values passed through EscapeSqlLiteral before being embedded in SQL text. The
 * statistics list runs a probe, an optional setup statement and a build statement, then takes a
 * count and one page. The performance query appends optional employee, time and type conditions in
 * a fixed order. ifdatecount and ifdatejiaban answer per-date lookups (ifdatecount is used by the
 * monthly grid builder), and GetUserDataTable runs a single fixed query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.IO;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0:BaseWEBEditionName
    {

        #region 重写基类方法
        /// <summary>
        /// 获取考勤统计表数据
        /// </summary>
        /// <param name="pagesize">每页条目数(分页用)</param>
        /// <param name="page">当前页码(分页用)</param>
        /// <param name="count">总条目数(分页用)</param>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            // The date range is added only when both ends are non-empty; a single bound on its own
            // adds no time condition.
            string time = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                time = time + StringResources.GetString(716941) + EscapeSqlLiteral(starttime) + StringResources.GetString(366979) + EscapeSqlLiteral(endtime) + StringResources.GetString(28787);
            }
            if (!string.IsNullOrEmpty(employee))//查询某一员工或全部员工的查询语句
            {
                time = time + StringResources.GetString(717040) + EscapeSqlLiteral(employee) + StringResources.GetString(18361);
            }
            StringBuilder str = new StringBuilder();
            string tableName = StringResources.GetString(717073);
            // Same probe-then-setup pattern as the monthly grid: the setup statement runs only
            // when the probe returns the fixed comparison value.
            string state = DtHelper.GetWebSQLHelper(DBName).GetSingleString(tableName, IntConstants.Get(202352));
            if (state == StringResources.GetString(22588))
            {
                str = new StringBuilder();
                str.Append(StringResources.GetString(717215));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(str.ToString());
            }
            // The build statement must run before the count and page queries, which read what it
            // produces.
            str = new StringBuilder();
            str.Append(StringResources.GetString(717292));
            str.Append(StringResources.GetString(717375));
            str.Append(StringResources.GetString(692936));
            str.Append(StringResources.GetString(717420));
            str.Append(StringResources.GetString(717485));
            str.Append(StringResources.GetString(717542));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(str.ToString());
            string countsql = StringResources.GetString(3343287) + time + StringResources.GetString(3343873);
            // count takes the integer ExecuteSql returns for countsql, not the number of rows read
            // back. The time and employee filter appears only in countsql; the page query is built
            // from pagesize and page alone.
            count = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(countsql);
            string sqlstr = StringResources.GetString(718457) + pagesize.ToString() + StringResources.GetString(718482) + page.ToString() + StringResources.GetString(718730);
            return DtHelper.GetWebSQLHelper(DBName).Query(sqlstr).Tables[0];
        }


        /// <summary>
        /// 获取考勤绩效统计数据
        /// </summary>
        /// <returns>返回一个DataTable对象。</returns>
        public override DataTable GetAttendanceStatLat(string employeeid, string btypeid, string starttime, string DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(StringResources.GetString(718807));
            str.Append(StringResources.GetString(719007));
            str.Append(StringResources.GetString(719229));
            str.Append(StringResources.GetString(3344169));
            str.Append(StringResources.GetString(719773));
            str.Append(StringResources.GetString(3344451));
            str.Append(StringResources.GetString(719919));

            // The inner length check repeats the outer non-empty test, so either one alone decides
            // whether the employee condition is added.
            if (!string.IsNullOrEmpty(employeeid))
            {
                if (employeeid.Length > 0)
                {
                    str.Append(StringResources.GetString(720004) + EscapeSqlLiteral(employeeid) + StringResources.GetString(28787));
                }
            }

            // starttime is not null-checked, so a null value throws here. Its length, compared
            // with a constant, picks between a form that embeds the value once and a form that
            // embeds it twice.
            if (starttime.Length > 0)
            {
                if (starttime.Length > IntConstants.Get(202408))
                {
                    str.Append(StringResources.GetString(1971965) + EscapeSqlLiteral(starttime) + StringResources.GetString(28787));
                }
                else
                {
                    str.Append(StringResources.GetString(3344538) + EscapeSqlLiteral(starttime) + StringResources.GetString(617156) + EscapeSqlLiteral(starttime) + StringResources.GetString(280160));
                }
            }

            // The type condition is appended after the time condition, just before the closing
            // fragment.
            if (!string.IsNullOrEmpty(btypeid))
            {
                str.Append(StringResources.GetString(720139) + EscapeSqlLiteral(btypeid) + StringResources.GetString(18361));
            }

            str.Append(StringResources.GetString(1972059));

            return DtHelper.GetWebSQLHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// Joins the chosen column of every matching row, each value preceded by a fixed separator,
        /// then cuts a constant-length prefix off the front. For example, rows "a" and "b" give
        /// separator+a+separator+b before the cut. With no rows, it returns an empty string.
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            string str = "";
            string sql = StringResources.GetString(720258) + EscapeSqlLiteral(weeks) + StringResources.GetString(695483);

            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
            int count = dt.Rows.Count;
            if (Convert.ToInt32(count) > 0)
            {
                for (int i = 0; i < Convert.ToInt32(count); i += 1)
                {
                    str = str + StringResources.GetString(18350) + dt.Rows[i][StringResources.GetString(720436)].ToString();
                }
                str = str.Substring(IntConstants.Get(202588));
            }
            return str;
        }

        /// <summary>
        /// Returns true only when at least one row comes back and its first cell equals the fixed
        /// marker text; no rows gives false.
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool str = false;
            string sql = StringResources.GetString(695341) + EscapeSqlLiteral(weeks) + StringResources.GetString(720443);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
            int count = dt.Rows.Count;
            if (Convert.ToInt32(count) > 0)
            {
                if (dt.Rows[IntConstants.Get(202604)][IntConstants.Get(202608)].ToString() == StringResources.GetString(22585))
                {
                    str = true;
                }
                else
                {
                    str = false;
                }
            }
            
            return str;
        }

        /// <summary>
        /// 获取考勤用户数据
        /// </summary>
        /// <returns>返回一个DataTable对象。</returns>
        public override DataTable GetUserDataTable(string DBName)
        {
            // A fixed query with no parameters; only its first table is returned.
            string sqlStr = StringResources.GetString(720476);

            return DtHelper.GetWebSQLHelper(DBName).Query(sqlStr).Tables[0];
        }

        #endregion

    }
}
