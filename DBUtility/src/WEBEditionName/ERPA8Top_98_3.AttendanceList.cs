/*
 * Serves three paged list queries for attendance schedules, customer check-ins and photo records.
 * Each method builds a WHERE clause from whichever optional filters are non-empty and falls back
 * to " 1=1 " when none apply. It writes the total row count to the ref count argument and returns
 * one page of rows. The page is taken with ROW_NUMBER between page + 1 and page + pagesize, so
 * page is a row offset, not a page index: page 20 with pagesize 10 returns rows 21 to 30.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using System.Data.SqlClient;

using System.Web.Security;
using System.Management;
using Model;
using System.Net.Mail;
using System.Data.SQLite;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DBUtility.WEBEditionName;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Two parallel conditions are built: att_where filters the schedule header table (alias A)
        /// and strWhere filters the schedule item table (alias B). They are applied inside separate
        /// subqueries before the LEFT join, so a header whose items are all filtered out still
        /// yields one row with null item columns.
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, string rg, int pagesize, int page, ref int count, string cusname, string DBName)
        {
            string strWhere = string.Empty;
            string att_where = string.Empty;
            // Either bound alone triggers the range, so a missing bound is compared as an empty
            // string. The header compares A.Date1 directly, while the item side cuts date1 to its
            // first 10 characters of style 120 (yyyy-mm-dd), so item bounds are matched at day
            // level.
            if (!string.IsNullOrEmpty(starttime) || !string.IsNullOrEmpty(endtime))
            {
                att_where = string.Format(" {0} A.Date1 between '{1}' and '{2}' ", att_where == "" ? "" : " and ", CommonName.SafeStr(starttime), CommonName.SafeStr(endtime));
                strWhere = string.Format(" {0} CONVERT(CHAR(10),B.date1, 120) between '{1}' and '{2}' ", strWhere == "" ? "" : " and ", CommonName.SafeStr(starttime), CommonName.SafeStr(endtime));
            }
            // The employee filter is a substring match on yggh. On the item side it is expressed
            // as a subquery over att_web_sch, because items only carry SchInid.
            if (!string.IsNullOrEmpty(employee))
            {
                att_where = string.Format(" {0} A.yggh like '%{1}%' ", att_where == "" ? "" : att_where + " and ", employee.Replace("'", "''"));
                strWhere = string.Format(" {0} B.SchInid in (select ID from att_web_sch where yggh like '%{1}%') ", strWhere == "" ? "" : strWhere + " and ", employee.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(zt))
            {
                att_where = string.Format(" {0} A.St= '{1}' ", att_where == "" ? "" : att_where + " and ", zt.Replace("'", "''"));
                strWhere = string.Format(" {0} B.st= '{1}' ", strWhere == "" ? "" : strWhere + " and ", zt.Replace("'", "''"));
            }
            // The customer name filter narrows only the header side, through the free project and
            // customer tables. Items are never filtered by customer directly.
            if (!string.IsNullOrEmpty(cusname))
            {
                att_where = string.Format(" {0} A.u_freeProject in (select C.u_fpid from u_base_FreeProject C join base_customer D on C.u_name=D.fid where D.name like '%{1}%') ", att_where == "" ? "" : att_where + " and ", cusname.Replace("'", "''"));
            }
            string sqlstr = "";
            string result = "";
            // Empty conditions become " 1=1 " so the "where {0}" templates below stay valid SQL.
            if (att_where == "") att_where = " 1=1 ";
            if (strWhere == "") strWhere = " 1=1 ";
            // The first two branches build the same count and page queries; only the third branch
            // differs. The count is one row per joined header and item pair.
            if (CommonFun.NewIsNumberNull(rg, false))
            {
                sqlstr = string.Format(@"select COUNT(1) Total from(select * from att_web_sch A where {0} ) A
                                                    LEFT join (select * from Att_Web_Sch_Item B where {1} ) B on B.SchInid=A.ID",
                                            att_where, strWhere);
                count = Int32.Parse(DbHelperSQL.GetSingle(AccessHelper.GetInstance().ConnectionStr(DBName), sqlstr).ToString());

                // The inner ROW_NUMBER (Item_num) orders by header ID then item Times. The outer
                // row_num, used for paging, orders by SchInid, so headers without items (null
                // SchInid) sort together.
                string sql2 = @" select * from (select *,  ROW_NUMBER() over(order by SchInid) as row_num from( select ROW_NUMBER() over(order By  A.ID, B.Times) as Item_num,* from (select * from att_web_sch A where {0} ) A
                                               LEFT join (select * from Att_Web_Sch_Item B where {1} ) B on B.SchInid=A.ID) C ) C where   row_num between {2} and {3}";
                object[] obj2 = { att_where, strWhere, page + 1, page + pagesize };
                result = string.Format(sql2, obj2);
                return DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName), result).Tables[0];
            }
            else if (CommonFun.NewIsNumberNull(rg, true))
            {
                sqlstr = string.Format(@"select COUNT(1) Total from(select * from att_web_sch A where {0} ) A
                                                    LEFT join (select * from Att_Web_Sch_Item B where {1} ) B on B.SchInid=A.ID",
                                          att_where, strWhere);
                count = Int32.Parse(DbHelperSQL.GetSingle(AccessHelper.GetInstance().ConnectionStr(DBName), sqlstr).ToString());

                string sql2 = @" select * from (select *,  ROW_NUMBER() over(order by SchInid) as row_num from( select ROW_NUMBER() over(order By  A.ID, B.Times) as Item_num,* from (select * from att_web_sch A where {0} ) A
                                               LEFT join (select * from Att_Web_Sch_Item B where {1} ) B on B.SchInid=A.ID) C ) C where   row_num between {2} and {3}";
                object[] obj2 = { att_where, strWhere, page + 1, page + pagesize };
                result = string.Format(sql2, obj2);
                return DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName), result).Tables[0];
            }
            else
            {
                // Here the count is taken by loading the full joined result, including the free
                // project and customer joins, and counting its rows in memory. This can differ
                // from the COUNT(1) used in the other branches.
                sqlstr = string.Format(@" select A.Ygid,A.Jbbm,A.Name,D.Name as chuname, A.Bmid, B.Times,
                                          B.St,B.Date1,B.Date2 from (select * from att_web_sch A where {0} ) A
                                            LEFT join (select * from Att_Web_Sch_Item B where {1} ) B on B.SchInid=A.ID
                                            LEFT join  u_base_FreeProject C on A.u_freeProject=C.u_fpid
                                            LEFT JOIN base_customer d ON C.u_name=d.fid  order by A.ID DESC,B.Times ",
                                           att_where, strWhere);
                DataTable dtxn = DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName), sqlstr).Tables[0];
                count = dtxn.Rows.Count;

                // Unlike the other branches, this paging orders row_num by ygid.
                string sql2 = @" select * from (select *,  ROW_NUMBER() over(order by ygid) as row_num from( select ROW_NUMBER() over(order By  A.ID, B.Times) as Item_num,* from (select * from att_web_sch A where {0} ) A
                                               LEFT join (select * from Att_Web_Sch_Item B where {1} ) B on B.SchInid=A.ID) C ) C where   row_num between {2} and {3}";
                object[] obj2 = { att_where, strWhere, page + 1, page + pagesize };
                result = string.Format(sql2, obj2);
                return DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName), result).Tables[0];
            }
        }
        /// <summary>
        /// Filters customer check-in records by user, customer type and creation date, combining
        /// the conditions with "and" as each one is added.
        /// </summary>
        public override DataTable ShowCusAttendanceList(string starttime, string endtime, string loginid, string btypeid, int pagesize, int page, ref int count, string DBName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere = string.Format(" {0} A.u_USER ='{1}' ", strWhere == "" ? "" : strWhere + " and ", loginid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = string.Format(" {0} A.u_btid='{1}' ", strWhere == "" ? "" : strWhere + " and ", btypeid.Replace("'", "''"));
            }
            // The time suffixes make the date range cover both whole days: a start of 2020-01-05
            // becomes '2020-01-05 00:00:00' and an end of 2020-01-06 becomes '2020-01-06
            // 23:59:59'.
            if (!string.IsNullOrEmpty(starttime))
            {
                strWhere = string.Format(" {0} A.u_createtime >= '{1} 00:00:00' ",
                                  strWhere == "" ? "" : strWhere + " and ", CommonName.SafeStr(starttime));
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                strWhere = string.Format(" {0} A.u_createtime <= '{1} 23:59:59' ",
                                  strWhere == "" ? "" : strWhere + " and ", CommonName.SafeStr(endtime));
            }
            if (strWhere == "") strWhere = " 1=1 ";
            // The count uses only t_CustomerCheck with the same condition, because the page
            // query's joins are LEFT joins.
            count = Convert.ToInt32(DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName),
                string.Format(@"SELECT COUNT(1) FROM t_CustomerCheck A  where {0} ", strWhere)).Tables[0].Rows[0][0]);
            // Rows are numbered newest first by u_createtime. Type and user names come from LEFT
            // joins, so they are null when no match exists.
            return DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName),
                string.Format(@"select * from (select A.id,row_NUMBER() OVER(ORDER BY A.u_createtime desc) AS row_num,A.u_name,C.leixin,A.u_createtime,D.name from t_CustomerCheck A
                                                LEFT JOIN base_customType as C ON C.fid=A.u_btid 
												LEFT JOIN base_users as D	ON D.fid=A.u_user where {0} ) A
				where A.row_num  BETWEEN {1} and {2}", strWhere, page + 1, page + pagesize)).Tables[0];
        }
        /// <summary>
        /// Lists photo records that have a matching customer check-in (inner join on u_khid). The
        /// date filter uses the photo's own u_time, while type and user filter on the check-in row.
        /// </summary>
        public override DataTable ShowCusPhotoList(int pagesize, int page, string begindate, string enddate, string btypeid, string loginid, ref int count, string DBName)
        {
            string strWhere = "";
            // This is the first condition, so strWhere is still empty when it is formatted. Later
            // conditions prepend the existing text plus " and ".
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere = string.Format(" {0} A.u_time >= '{1} 00:00:00' ",
                                  strWhere == "" ? "" : " and ", CommonName.SafeStr(begindate));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere = string.Format(" {0} A.u_time <= '{1} 23:59:59' ",
                                  strWhere == "" ? "" : strWhere + " and ", CommonName.SafeStr(enddate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = string.Format(" {0} B.u_type_class_Id='{1}' ", strWhere == "" ? "" : strWhere + " and ", btypeid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere = string.Format(" {0} B.u_user='{1}' ", strWhere == "" ? "" : strWhere + " and ", loginid.Replace("'", "''"));
            }
            if (strWhere == "") strWhere = " 1=1 ";
            // The count applies the same inner join and condition as the page query, so both cover
            // the same set of photo rows.
            count = Convert.ToInt32(DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName),
                string.Format(@"select COUNT(1)  from (SELECT A.* FROM u_base_phsoto_record AS A join t_CustomerCheck AS B ON A.u_khid = B.id where {0}) AS C
					LEFT JOIN [dbo].[base_unit] AS D ON D.[fid]=C.u_gyid
					LEFT JOIN base_department AS E ON E.fid=C.u_department 
					LEFT JOIN base_users AS F ON F.fid=C.u_name", strWhere)).Tables[0].Rows[0][0]);
            // Unit, department and user names come from LEFT joins and are null when missing.
            // Paging numbers rows by u_time, newest first.
            return DbHelperSQL.Query(AccessHelper.GetInstance().ConnectionStr(DBName),
                string.Format(@"select * from (SELECT *,row_NUMBER() OVER(ORDER BY A.u_time desc) AS row_num from (SELECT A.id,D.[name] AS gyname,E.[name] AS department,F.[name] AS uname,A.u_name,A.u_leixing,A.u_lctime,A.u_lcsj,A.u_time,A.u_plshi,A.u_lon,A.u_lat FROM [dbo].[u_base_phsoto_record] AS A join t_CustomerCheck AS B ON A.u_khid = B.id
					LEFT JOIN [dbo].[base_unit] AS D ON D.[fid]=A.u_gyid
					LEFT JOIN base_department AS E ON E.fid=A.u_department 
					LEFT JOIN base_users AS F ON F.fid=A.u_name where {0}
					) AS A) AS AA WHERE AA.row_num  BETWEEN {1} and {2} ", strWhere, page + 1, page + pagesize)).Tables[0];
        }
    }
}
