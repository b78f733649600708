using System;
using System.Data;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using DBUtility.WEBEditionName;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds one query per rg value and sets count through the ref parameter. page is a
        /// zero-based row offset, not a page number.
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, string rg, int pagesize, int page, ref int count, string cusname, string DBName)
        {
            // ptij uses the raw table aliases for the last branch. ptijX is applied after the join
            // has been wrapped as T, for the first two branches.
            string ptij = "";
            string ptijX = "";
            // Both bounds must be present; if only one is given, no date filter is added at all.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // DATEDIFF by DAY compares calendar days, so any check-in time on the end day
                // still matches.
                ptij = "and  DATEDIFF(DAY,'" + EscapeSqlLiteral(starttime) + "', a.Atime) >= 0 and DATEDIFF(DAY,'" + EscapeSqlLiteral(endtime) + "', a.Atime)<=0 ";
                ptijX = "and  DATEDIFF(DAY,'" + EscapeSqlLiteral(starttime) + "', T.Atime) >= 0 and DATEDIFF(DAY,'" + EscapeSqlLiteral(endtime) + "', T.Atime)<=0 ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                // Substring match. The two strings match the employee against different columns.
                // Only quotes are escaped, so % and _ in the input still act as LIKE wildcards.
                ptij = ptij + "and  f.Account like '%" + EscapeSqlLiteral(employee) + "%' ";
                ptijX = ptijX + "and  C.FuZeRen like '%" + EscapeSqlLiteral(employee) + "%' ";
            }
            if (!string.IsNullOrEmpty(zt))
            {
                ptij = ptij + "and B.ZT = '" + EscapeSqlLiteral(zt) + "' ";
                ptijX = ptijX + "and B.ZT = '" + EscapeSqlLiteral(zt) + "' ";
            }
            // The customer filter goes only into ptij, so it affects only the final else branch.
            if (!string.IsNullOrEmpty(cusname))
            {
                ptij = ptij + "and f.CusName like '%" + EscapeSqlLiteral(cusname) + "%' ";
            }
            // Only these two literal values get dedicated queries. Any other value, including
            // null, takes the final branch.
            if (rg == "考勤")
            {
                string sqlQuery = @"ReqSKPayCout";

                // count comes from ReqSKPayCout and is independent of the filters built above. The
                // unboxing cast throws if the result is null or not an int.
                count = (int)DbHelperSQL.GetSingle(sqlQuery, DBName);
                // Inner nid numbers rows by ghid descending; outer id renumbers them ascending,
                // and paging uses id. For example, page=20 and pagesize=10 returns ids 21 to 30.
                string sqlQueryPaging = @"select * from (select ROW_NUMBER() over(order by T.ghid asc) as id,* from(select ROW_NUMBER() over(order by ghid desc) as nid,
	                                          a.ghid, f.CusName,B.gh AS 工号,ZT as 状态, a.Atime as 上班时间, b.MobliePhone AS 考勤手机, self.prokj AS 开票部门,b.kqdd AS 考勤地点,B.CusName as 姓名, B.DanWei as 考勤点,B.Gongzhong as 工种, b.Employee as 员工,A.IP as IP地址,A.ER as 编辑人员,C.CusName as 负责人员名称 
                                            from ATTENDANCE as a
			                                            join MEMLIST as b on a.UserID = b.UserID
			                                            join KQ_KQQUKQ as c ON isnull(c.FLG,0)=0 and c.qd = B.DanWei AND B.MobliePhone=c.sj AND B.PaidaoMC = C.Flg AND b.Account = c.Flg1 / J:1 and b.OtherName =substring(c.CusName,CHARINDEX(':',c.CusName)+1, len(c.CusName)) / 
			                                            join KQ_PAIDAO d on isnull(d.FLG,0)=0 and d.MC=is null,ENCUS as f,MEMLIST as self where isnull(b.deleted,0)=0 and f.EnCode=b.UserID and self.EnCode=c.FID and self.BeUsed=0 collate SQL_Latin1_General_CP1_CI_AS and self.PaiDao = 'jinchuang-queding'
		                                      ) as T where T.nid >0 " + ptijX + @") as T where id >=" + (page + 1) + " AND id <= " + (page + pagesize);
                return DbHelperSQL.Query(sqlQueryPaging, DBName).Tables[0];
            }
            else if (rg == "日志")
            {
                string sqlQuery = @"ReqSKPayCout";

                count = (int)DbHelperSQL.GetSingle(sqlQuery, DBName);
                string sqlQueryPaging = @"select * from (select ROW_NUMBER() over(order by T.ghid asc) as id,* from(select ROW_NUMBER() over(order by ghid desc) as nid,
	                                          a.ghid, f.CusName,B.gh AS 工号,ZT as 状态, a.Atime as 上班时间, b.MobliePhone AS 考勤手机, self.prokj AS 开票部门,b.kqdd AS 考勤地点,B.CusName as 姓名, B.DanWei as 考勤点,B.Gongzhong as 工种, b.Employee as 员工,A.IP as IP地址,A.ER as 编辑人员,C.CusName as 负责人员名称 
                                            from ATTENDANCE as a
			                                            join MEMLIST as b on a.UserID = b.UserID
			                                            join KQ_KQQUKQ as c ON isnull(c.ZT,0)=1 and c.qd = B.Account AND B.MobliePhone=c.sj AND b.Account = c.Flg1/ J:1 and b.OtherName =substring(c.CusName,CHARINDEX(':',c.CusName)+1, len(c.CusName)) / ,ENCUS as f,MEMLIST as self where isnull(b.deleted,0)=0 and f.EnCode=b.UserID
		                                      ) as T where T.nid >0 " + ptijX + @") as T where id >=" + (page + 1) + " AND id <= " + (page + pagesize);
                return DbHelperSQL.Query(sqlQueryPaging, DBName).Tables[0];
            }
            else
            {
                // ptij is appended directly after the WHERE clause, which is why each filter
                // fragment starts with "and".
                string sqlQuery = @"select a.ghid, f.CusName,B.gh AS 工号,ZT as 状态, a.Atime as 上班时间, b.MobliePhone AS 考勤手机, self.prokj AS 开票部门,b.kqdd AS 考勤地点,B.CusName as 姓名, B.DanWei as 考勤点,B.Gongzhong as 工种, b.Employee as 员工,A.IP as IP地址,A.ER as 编辑人员
                  from ATTENDANCE as a
			                  join MEMLIST as b on a.UserID = b.UserID
			                  join KQ_KQQUKQ as c ON isnull(c.FLG,0)=0 and c.qd = B.DanWei AND B.MobliePhone=c.sj AND B.PaidaoMC = C.Flg AND b.Account = c.Flg1 / J:1 and b.OtherName =substring(c.CusName,CHARINDEX(':',c.CusName)+1, len(c.CusName)) / 
			                  join KQ_PAIDAO d on isnull(d.FLG,0)=0 and d.MC=is null,ENCUS as f,MEMLIST as self where isnull(b.deleted,0)=0 and f.EnCode=b.UserID and self.EnCode=c.FID and self.BeUsed=0 collate SQL_Latin1_General_CP1_CI_AS and self.PaiDao = 'jinchuang-queding'
		                 ";

                DataTable dTable = DbHelperSQL.Query(sqlQuery + ptij, DBName).Tables[0];

                // count is the size of the full unpaged result, so every matching row is loaded
                // once before paging.
                count = dTable.Rows.Count;
                // Paging here uses nid (ghid descending) with the same offset rule: rows page+1
                // through page+pagesize.
                string sqlQueryPaging = @" select * from (
                      select ROW_NUMBER() over(order by ghid desc) as nid,*
                      from (" + sqlQuery + ptij + " ) as " + " T) as T where nid >= " + (page + 1) + " AND nid <=" + (page + pagesize);

                return DbHelperSQL.Query(sqlQueryPaging, DBName).Tables[0];
            }


        }

        public override DataTable ShowCusAttendanceList(string starttime, string endtime, string loginid, string btypeid, int pagesize, int page, ref int count, string DBName)
        {
            string ptij = "";
            // Filters here start with " AND", so their order does not matter.
            if (!string.IsNullOrEmpty(loginid))
            {
                ptij = ptij + " AND F.Account like '%" + EscapeSqlLiteral(loginid) + "%'";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                ptij = ptij + " AND C.CusName like '%" + EscapeSqlLiteral(btypeid) + "%'";
            }
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                ptij = ptij + "and  DATEDIFF(DAY,'" + EscapeSqlLiteral(starttime) + "', a.Atime) >= 0 and DATEDIFF(DAY,'" + EscapeSqlLiteral(endtime) + "', a.Atime)<=0 ";
            }
            // count applies ptij to this join.
            count = DbHelperSQL.Query(@"SELECT * from  ATTENDANCE as a
			                  join MEMLIST as b on a.UserID = b.UserID
			                  join KQ_KQQUKQ as c ON c.qd = B.DanWei AND B.MobliePhone=c.sj AND B.PaidaoMC = C.Flg / J:1 and b.OtherName =substring(c.CusName,CHARINDEX(':',c.CusName)+1, len(c.CusName)) /
			                  join KQ_PAIDAO as d  on  d.MC=' ' and c.qd =d.QD and c.Flg = d.Flg  / J:1 And d.Flg1 = B.DanWei  AND b.Photo is not null and d.Flg1 =b.DanWei /,
			                  ENCUS as f,MEMLIST as self where isnull(b.deleted,0)=0 and f.EnCode=b.UserID and self.EnCode=c.FID and self.BeUsed=0 collate SQL_Latin1_General_CP1_CI_AS and self.PaiDao = 'jinchuang-queding'" + ptij, DBName).Tables[0].Rows.Count;

            string sql = "select * from (select ROW_NUMBER() over(order by Ghid asc) as nid,*,F.CusName as LoginID from ATTENDANCE as a join MEMLIST as b on a.UserID = b.UserID join KQ_KQQUKQ as c ON c.qd = B.DanWei AND B.MobliePhone=c.sj AND B.PaidaoMC = C.Flg / J:1 and b.OtherName  =substring(c.CusName,CHARINDEX(':',c.CusName)+1, len(c.CusName)) /join KQ_PAIDAO as d  on  d.MC=' ' and c.qd =d.QD and c.Flg = d.Flg / J:1 And d.Flg1 = B.DanWei  AND b.Photo is not null and d.Flg1 =b.DanWei /,ENCUS as f,MEMLIST as self where isnull(b.deleted,0)=0 and f.EnCode=b.UserID and self.EnCode=c.FID and self.BeUsed=0 collate SQL_Latin1_General_CP1_CI_AS and self.PaiDao = 'jinchuang-queding' {1}) as T where nid > {2} AND nid <= {2} + {0}";
            return DbHelperSQL.Query(string.Format(sql, pagesize, ptij, page, ptij), DBName).Tables[0];
        }

        public override DataTable ShowCusPhotoList(int pagesize, int page, string begindate, string enddate, string btypeid, string loginid, ref int count, string DBName)
        {
            string ptij = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                ptij = ptij + "and  DATEDIFF(DAY,'" + EscapeSqlLiteral(begindate) + "', OPERATIONTIME) >= 0 and DATEDIFF(DAY,'" + EscapeSqlLiteral(enddate) + "', OPERATIONTIME)<=0 ";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                ptij = ptij + " and  CUSNAME like '%" + EscapeSqlLiteral(btypeid) + "%'";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                ptij = ptij + " and  LOGINNAME like '%" + EscapeSqlLiteral(loginid) + "%'";
            }
            // Only rows with BBOOL = 0 are counted, narrowed by the date, customer and login
            // filters.
            count = DbHelperSQL.Query(@"SELECT * FROM BADPHOTO_RECORD WHERE BBOOL = 0 " + ptij, DBName).Tables[0].Rows.Count;
            string sql = @"SELECT * FROM (SELECT ROW_NUMBER() over(order by OPERATIONTIME desc) as nid,* FROM BADPHOTO_RECORD WHERE BBOOL = 0 {1}) as T where nid > {2} AND nid <= {2} + {0}";
            return DbHelperSQL.Query(string.Format(sql, pagesize, ptij, page, ptij), DBName).Tables[0];
        }

#if false // repeat of ElvaRex_3.MapPointsAndCarLoadPrint.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL string literal, e.g. a'b
        /// becomes a''b. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
#endif
    }
}
