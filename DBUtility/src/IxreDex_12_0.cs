/*
 * Builds paged report queries over the rginfo table of the database named by DBName and returns
 * one page of rows as a DataTable. Each public method turns its optional filters into a WHERE
 * fragment of " and ..." clauses, escaping values through SqlText. It writes the total matching
 * count into the ref parameter, then wraps the query in a row_number() window ordered by
 * CreateDate descending so only the requested page is fetched through DbHelperSQL.GetList. No
 * state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Net.Sockets;
using System.Data.Common;
using Newtonsoft.Json;

namespace DBUtility
{
    namespace WEBEditionName
    {
        /// <summary>
        /// 这是云打印业务处理类    
        /// </summary>        
        public partial class IxreDex_12_0 : BaseWEBEditionName
        {

            #region 打印机人员报表

            /// <summary>
            /// 打印机人员报
            /// </summary>
            /// <returns></returns>
            public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, string rg, int pagesize, int page, ref int count, string cusname, string DBName)
            {
                // Any exception is logged and the method falls through to return an empty table;
                // if it fails before count is assigned, count keeps the caller's value.
                try
                {
                    // where filters the raw rginfo rows; countwhere is applied to the outer
                    // grouped query in the grouped branches, so it can hold only conditions on
                    // columns that survive grouping.
                    string where = string.Empty;
                    string countwhere = string.Empty;

                    // If either bound is blank, both are replaced: from the first day of the
                    // current month up to tomorrow, and because the upper bound is compared with
                    // <, all of today is included.
                    if (string.IsNullOrWhiteSpace(starttime) || string.IsNullOrWhiteSpace(endtime))
                    {
                        starttime = DateTime.Now.ToString("yyyy-MM-01");
                        endtime = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    }

                    where += " and CreateDate >='" + SqlText(starttime) + "' and CreateDate<'" + SqlText(endtime) + "'";
                    // countwhere repeats the same half-open range [starttime, endtime) so the
                    // outer grouped query keeps the same dates as the inner one.
                    countwhere += " and CreateDate >='" + SqlText(starttime) + "' and CreateDate<'" + SqlText(endtime) + "'";

                    // Each filter is added only when given; StrCat joins the pieces, so clauses
                    // begin with "and" to follow the leading "where 1=1".
                    if (!string.IsNullOrWhiteSpace(employee))
                    {
                        where = UtilityClass.StrCat(where, "and employee='", SqlText(employee), "'");
                        countwhere = UtilityClass.StrCat(countwhere, "and employee='", SqlText(employee), "'");
                    }
                    // The ztid filter is added to both fragments like the employee filter, because
                    // ztid is also a grouping column.
                    if (!string.IsNullOrWhiteSpace(zt))
                    {
                        where = UtilityClass.StrCat(where, "and ztid='", SqlText(zt), "'");
                        countwhere = UtilityClass.StrCat(countwhere, "and ztid='", SqlText(zt), "'");
                    }
                    // The customer-name match is a substring LIKE and goes only into where,
                    // because cusname is not a column of the grouped result that countwhere
                    // filters.
                    if (!string.IsNullOrWhiteSpace(cusname))
                    {
                        where = UtilityClass.StrCat(where, "and cusname like '%", SqlText(cusname), "%'");
                    }
                    string wh = "";
                    string sql = "";
                    // rg values "1" and "3" take a grouped path with one row per CreateDate, ztid,
                    // ztname and employee; any other value returns raw rginfo rows.
                    if (UtilityClass.DBString(rg, "c1") == "1")//打印文档
                    {
                        // count(*) in the inner query becomes FrequencyMoney, the number of
                        // records in each group, while the other three columns are summed.
                        wh = UtilityClass.StrCats("", "SELECT CreateDate ,ztid ,ztname ,employee ,count(*) AS FrequencyMoney ,sum(PagesNumber) AS PagesNumber ,sum(documentpagenumber) AS documentpagenumber ,sum(QBCapacity) AS QBCapacity FROM", DBUtility.SQLTool.TableName(DBName, "rginfo"), "WHERE 1=1", where);
                        wh = UtilityClass.StrCats(wh, " group by CreateDate ,ztid,ztname ,employee");
                        string _col = "CreateDate ,ztid ,ztname,sum(FrequencyMoney) as FrequencyMoney ,sum(PagesNumber) as PagesNumber,";
                        _col += "sum(documentpagenumber) as documentpagenumber,sum(QBCapacity) as QBCapacity,employee";
                        // cwh re-groups the inner result on the same keys and sums again, applying
                        // countwhere; the result is both the count source and the paged query
                        // body.
                        string cwh = UtilityClass.StrCats("", "select ", _col, " From (", wh, ") as t where 1=1 ", countwhere, " group by CreateDate,ztid,ztname,employee");
                        DataTable _dtRCount = DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), cwh);
                        // The count is the number of groups, found by loading the whole grouped
                        // result and reading its row count rather than by running a COUNT query.
                        count = _dtRCount.Rows.Count;

                        // The window covers rows pagesize*(page-1)+1 to page*pagesize; for
                        // pagesize 20 and page 3 that is rows 41 to 60. A page of 0 or less gives
                        // a range below 1 and returns no rows.
                        sql = new StringBuilder().AppendFormat(
                    "select * from (select row_number() over(order by {0}) as rownum, * from({1}) A ) B where rownum between {2} and {3}",
                    "CreateDate desc",//排序
                    cwh,//分组查询
                    pagesize * (page - 1) + 1,//开始行
                    page * pagesize//结束行
                ).ToString();
                        return DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), sql);
                    }
                    else if (UtilityClass.DBString(rg, "c1") == "3")//打印图片数量
                    {
                        // This branch builds the same inner grouping as rg "1", with
                        // FrequencyMoney again being the per-group record count.
                        wh = UtilityClass.StrCats("", "SELECT CreateDate ,ztid ,ztname ,employee ,count(*) AS FrequencyMoney ,sum(PagesNumber) AS PagesNumber ,sum(documentpagenumber) AS documentpagenumber ,sum(QBCapacity) AS QBCapacity FROM", DBUtility.SQLTool.TableName(DBName, "rginfo"), "WHERE 1=1", where);
                        wh = UtilityClass.StrCats(wh, " group by CreateDate ,ztid,ztname ,employee");
                        string _col = "CreateDate ,ztid ,ztname,sum(FrequencyMoney) as FrequencyMoney ,sum(PagesNumber) as PagesNumber,";
                        _col += "sum(documentpagenumber) as documentpagenumber,sum(QBCapacity) as QBCapacity,employee";
                        string cwh = UtilityClass.StrCats("", "select ", _col, " From (", wh, ") as t where 1=1 ", countwhere, " group by CreateDate,ztid,ztname,employee");
                        DataTable _dtRCount = DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), cwh);
                        // count is again the number of groups in cwh, not the number of raw
                        // records.
                        count = _dtRCount.Rows.Count;

                        sql = new StringBuilder().AppendFormat(
                    "select * from (select row_number() over(order by {0}) as rownum, * from({1}) A ) B where rownum between {2} and {3}",
                    "CreateDate desc",//排序
                    cwh,//分组查询
                    pagesize * (page - 1) + 1,//开始行
                    page * pagesize//结束行
                ).ToString();
                        return DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), sql);
                    }
                    else
                    {
                        // Without grouping, the count is the number of raw rows matching where,
                        // again found by loading them all.
                        wh = UtilityClass.StrCat("select * from ", DBUtility.SQLTool.TableName(DBName, "rginfo"), " where 1=1 ", where);
                        System.Data.DataTable _dt = DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), wh);
                        count = _dt.Rows.Count;

                        // The raw-row query is rebuilt inside the window from the table name and
                        // where, so it returns the same rows as wh, ordered and cut to one page.
                        sql = new StringBuilder().AppendFormat(
                    "select * from (select row_number() over(order by {0}) as rownum, * from(select * from {1} where 1=1 {2}) A ) B where rownum between {3} and {4}",
                    "CreateDate desc",//排序
                    DBUtility.SQLTool.TableName(DBName, "rginfo"),//表名
                    where,//查询条件
                    pagesize * (page - 1) + 1,//开始行
                    page * pagesize//结束行
                ).ToString();
                        return DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), sql);
                    }



                }
                catch (Exception ex)
                {
                    // Any failure in query building or execution lands here.
                    UtilityClass.WriteLog(LogType.PCPrint, "云打印客户端--->查询打印记录出错！", ex);
                }
                return new DataTable();
            }
            #endregion
            /// <summary>
            /// 我的打印记录
            /// </summary>
            /// <param name="starttime"></param>
            /// <param name="endtime"></param>
            /// <param name="loginid"></param>
            /// <param name="btypeid"></param>
            /// <param name="pagesize"></param>
            /// <param name="page"></param>
            /// <param name="count"></param>
            /// <returns></returns>
            public override DataTable ShowCusAttendanceList(string starttime, string endtime, string loginid, string btypeid, int pagesize, int page, ref int count, string DBName)
            {
                // Filters are optional; a blank loginid or btypeid leaves that column unfiltered.
                string where = "";
                if (!string.IsNullOrWhiteSpace(loginid))
                {
                    where = UtilityClass.StrCat(where, "and employee='", SqlText(loginid), "'");
                }
                if (!string.IsNullOrWhiteSpace(btypeid))
                {
                    where = UtilityClass.StrCat(where, "and btypeid='", SqlText(btypeid), "'");
                }

                // With either bound blank, the range defaults to the whole of today, from 00:00:00
                // to 23:59:59. The upper bound is compared with <=, so here endtime is inclusive,
                // unlike GetAttendanceList.
                if (string.IsNullOrWhiteSpace(starttime) || string.IsNullOrWhiteSpace(endtime))
                {
                    starttime = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                    endtime = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                }

                where += " and CreateDate >='" + SqlText(starttime) + "' and CreateDate<='" + SqlText(endtime) + "'";


                // GetCount receives the same filter text prefixed with "where 1=1 ", so the count
                // matches the rows the paged query can reach.
                count = DbHelperSQL.GetCount(DBUtility.SQLTool.TableName(DBName, "rginfo"), UtilityClass.StrCat("where 1=1 ", where));
                // The window is opened here and closed below, where the outer predicate selects
                // the page by rownum.
                string zt = UtilityClass.StrCat("select * from(select row_number() over(order by CreateDate desc) as rownum, * from ", DBUtility.SQLTool.TableName(DBName, "rginfo"), " where 1=1 ",where);

                // >= and <= on rownum give the same inclusive page bounds as the between form,
                // e.g. page 2 of 10 gives rows 11 to 20. This method has no try/catch, so database
                // errors reach the caller.
                zt = UtilityClass.StrCats(zt, " ) as t", " where t.rownum>=", pagesize * (page - 1) + 1, " and t.rownum<=", page * pagesize);

                return DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), zt);
            }

            /// <summary>
            /// 打印文件统计
            /// </summary>
            /// <param name="pagesize"></param>
            /// <param name="page"></param>
            /// <param name="begindate"></param>
            /// <param name="enddate"></param>
            /// <param name="btypeid"></param>
            /// <param name="loginid"></param>
            /// <param name="count"></param>
            /// <returns></returns>
            public override DataTable ShowCusPhotoList(int pagesize, int page, string begindate, string enddate, string btypeid, string loginid, ref int count, string DBName)
            {
                // Each date bound is applied independently and inclusively; without defaults, a
                // blank bound leaves that side of the range open, and two blanks give every date.
                string where = "";
                if (!string.IsNullOrWhiteSpace(begindate))
                {
                    where = UtilityClass.StrCat(where, "and createdate >='", SqlText(begindate), "'");
                }
                if (!string.IsNullOrWhiteSpace(enddate))
                {
                    where = UtilityClass.StrCat(where, " and createdate<='", SqlText(enddate), "'");
                }
                if (!string.IsNullOrWhiteSpace(btypeid))
                {
                    where = UtilityClass.StrCat(where, "and btypeid='", SqlText(btypeid), "'");
                }
                if (!string.IsNullOrWhiteSpace(loginid))
                {
                    where = UtilityClass.StrCat(where,"and employee='", SqlText(loginid), "'");
                }
                // count covers every matching row across all pages, using the same where fragment
                // as the paged query.
                count = DbHelperSQL.GetCount(DBUtility.SQLTool.TableName(DBName, "rginfo"), UtilityClass.StrCat("where 1=1 ", where));
                // Only the rows for the requested page are returned, newest CreateDate first.
                string sql = new StringBuilder().AppendFormat(
                    "select * from (select row_number() over(order by {0}) as rownum, * from(select * from {1} where 1=1 {2}) A ) B where rownum between {3} and {4}",
                    "CreateDate desc",//排序
                    DBUtility.SQLTool.TableName(DBName, "rginfo"),//表名
                    where,//查询条件
                    pagesize * (page - 1) + 1,//开始行
                    page * pagesize//结束行
                ).ToString();
                return DbHelperSQL.GetList(DBUtility.SQLTool.TableName(DBName, "rginfo"), sql);
             }

            /// <summary>
            /// SQL 字符串字面量转义
            /// </summary>
            private static string SqlText(string value)
            {
                // Doubling each single quote keeps the value inside the surrounding quoted
                // literal, so it's becomes it''s. A null value is returned unchanged, and string
                // concatenation then adds it as empty text.
                return value == null ? value : value.Replace("'", "''");
            }
        }
    }
}
