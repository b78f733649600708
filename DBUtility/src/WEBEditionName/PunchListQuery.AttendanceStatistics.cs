/*
 * Lists attendance and visit records from newcostar_decarte_frs joined to mem_member, in
 * PostgreSQL-style SQL (to_char, window functions, LIMIT/OFFSET, temp tables). Rows are kept only
 * for members whose linetext equals the fixed literal, whose sex is not 1, and whose record time
 * is not before their join date. Each method first builds a where fragment from optional filters,
 * doubling single quotes in each value, then sets count with a separate query and returns one page
 * of rows. The page argument is used as a row offset in OFFSET, not as a page number.
 * GetAttendanceStatisticsList also rebuilds a temp table, b_table, which its count query joins, so
 * the table is created before that query runs.
 */
using Model;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {

        public override DataTable ShowCusAttendanceList(string starttime, string endtime, string loginid, string btypeid, int pagesize, int page, ref int count, string DBName)
        {
            // where starts empty and each optional filter is appended in turn; with no filters,
            // both queries use only their fixed conditions.
            string where = "";
            // Limits records to ids listed in sys_admin_b.tel for this admin; doubling single
            // quotes keeps the value inside its SQL string literal.
            if (!string.IsNullOrEmpty(loginid))
            {
                where = CommonBLL.BindSqlWhere(where, " a.id in(select m.tel FROM sys_admin_b m WHERE m.adminid='", loginid.Replace("'", "''"), "')");
            }

            // Filters on d.id, the mem_btype alias that is joined in the list query.
            if (!string.IsNullOrEmpty(btypeid))
            {
                where = CommonBLL.BindSqlWhere(where, " d.id = '", btypeid.Replace("'", "''"), "'");
            }

            // The time filter applies only when both ends are given; a single bound is ignored.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // Joins, with no separators or quotes, the current where, " a.uptime", the escaped
                // start time, "to_char", the escaped end time and "to_date".
                string[] culumns = { where, " a.uptime", starttime.Replace("'", "''"), "to_char", endtime.Replace("'", "''"), "to_date" };
                where = string.Concat(culumns);
            }

            // count comes from Rows.Count of the table this count(a.id) query returns. Its EXISTS
            // clause keeps frs rows whose id matches a mem_member id, compared as text, that has
            // the fixed linetext.
            count = CommonBLL.GetDbHelper(DBName).Query("SELECT count(a.id) FROM " +
                     "newcostar_decarte_frs a " +
                    "WHERE exists(SELECT t.btype FROM mem_member t WHERE to_char(t.id) = a.id and t.linetext='正式会员')  " + where).Tables[0].Rows.Count;

            DbHelperSQL dbHelperSQL = CommonBLL.GetDbHelper(DBName);
            // count(id) OVER() puts the inner row total on every row as num. min and max of
            // rectime, partitioned by calendar day and member id, give each member's first and
            // last record that day. The outer WHERE keeps rows where these are equal. For example,
            // records at 08:00 and 18:00 on one day differ and are dropped, while a lone 09:00
            // record is kept.
            string strSql2 = @"select result FROM (
                SELECT count(id) OVER() as num, a.id, a.cn_name, a.photo, min(to_char(a.rectime,'yyyy-MM-dd HH24:mm:ss')) OVER(PARTITION BY to_char(a.rectime,'yyyy-MM-dd'),a.ID ) rectime_one,  
                        max(to_char(a.rectime, 'yyyy-MM-dd HH24:mm:ss')) OVER( PARTITION BY to_char(a.rectime, 'yyyy-MM-dd'), a.ID ) rectime_two, c.name as cardname FROM newcostar_decarte_frs a
                        LEFT JOIN mem_member b ON ( a.id = to_char ( b.id ) ) left join mem_cardtype c on b.cardid = c.id " +

                         "LEFT JOIN mem_btype d ON(b.btype = d.btype) " +
                         "WHERE exists(SELECT t.btype FROM mem_member t WHERE to_char(t.id) = a.id and t.linetext='正式会员' {1}) and b.sex<>1  " +
                         "and to_char ( a.rectime, 'yyyy-MM-dd HH24:mm:ss' ) >= to_char ( b.joindate, 'yyyy-MM-dd HH24:mm:ss' ) )c " +
                         "WHERE c.rectime_one = c.rectime_two LIMIT {0} OFFSET {2}";
            // {0} puts pagesize into LIMIT, {1} puts where inside the EXISTS subquery, and {2}
            // puts page into OFFSET. So pagesize 20 with page 40 returns rows 41 to 60.
            return dbHelperSQL.Query(string.Format(strSql2, pagesize, where, page, where)).Tables[0];
        }


        /// <summary>
        /// Returns each member's latest record, with card type name and b.defaultsellunittotal
        /// summed over the joined sale rows as PV, newest first.
        /// </summary>
        public override DataTable ShowCusPhotoList(int pagesize, int page, string begindate, string enddate, string btypeid, string loginid, ref int count, string DBName)
        {
            string where = "";

            // Same concatenation shape as the attendance list, but on a.rectime.
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                string[] culumns = { where, " a.rectime", begindate.Replace("'", "''"), "to_char", enddate.Replace("'", "''"), "to_date" };
                where = string.Concat(culumns);
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                where = CommonBLL.BindSqlWhere(where, " d.id = '", btypeid.Replace("'", "''"), "'");
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                where = CommonBLL.BindSqlWhere(where, " a.id in(select m.tel FROM sys_admin_b m WHERE m.adminid='", loginid.Replace("'", "''"), "')");
            }

            // Same query shape and fixed conditions as the count in ShowCusAttendanceList; count
            // again comes from Rows.Count of the result.
            count = CommonBLL.GetDbHelper(DBName).Query("SELECT count(a.id) FROM " +
                     "newcostar_decarte_frs a " +
                    "WHERE exists(SELECT t.btype FROM mem_member t WHERE to_char(t.id) = a.id and t.linetext='正式会员')  " + where).Tables[0].Rows.Count;


            DbHelperSQL dbHelperSQL = CommonBLL.GetDbHelper(DBName);
            // The inner select groups by member and record time. The outer WHERE keeps only the
            // row whose rectime equals that member's maximum rectime in newcostar_decarte_frs.
            // shortname is taken from one sys_shops row via LIMIT 1, so it is the same on every
            // row.
            string selectStr = @"SELECT w.num, w.id,w.NAME,w.sex, w.rwaphot, w.linetext,w.createtime,w.createuserid,w.username,PV,w.cardname,(select shops from sys_shops limit 1) as shortname FROM(
                                SELECT count(b.id) OVER() as num, b.id, b.createtime,b.createuserid,(select nickname from bse_codelink where id=b.createuserid)as username, a.rectime,b.NAME,b.sex, b.rwaphot, b.linetext, d.name as cardname, sum( b.defaultsellunittotal) PV FROM newcostar_decarte_frs a
	                            left join mem_member b on(a.id = to_char(b.id))
                                left join mem_cardtype d on b.cardid = d.id " +
                                    "LEFT JOIN mem_btype c ON(b.btype=c.btype) " +
                                    "left JOIN mem_salebill_b m ON m.member_id=b.id " +
									"left join mem_salebill n on n.id=m.salebillid and n.isaudit=0 and n.isvoid=0 " +
									"left join mem_memberbill o on m.member_id=o.memberid and o.isreceivable=1" +

                                    " WHERE exists(SELECT t.btype FROM mem_member t WHERE to_char(t.id) = a.id and t.linetext='正式会员'{1}) and b.sex<>1  and to_char(a.rectime, 'yyyy-MM-dd HH24:mm:ss') >= to_char(b.joindate, 'yyyy-MM-dd HH24:mm:ss') " +

                                       " group by b.id, b.createtime, b.createuserid, a.rectime, b.NAME, b.sex, b.rwaphot, b.linetext, d.NAME) w " +
                                       "left join platinumcard g on w.id=g.memberid and g.bdel=0 " +
                                    "left join bse_code j on w.lastsellempid=to_char(j.id) " +
                                    "left join bse_code k on w.countskinempid=to_char(k.id) " +
                                    "left join bse_code l on w.counthairempid=to_char(l.id) " +
                                    "left join bse_code m on w.countvbodyempid=to_char(m.id) " +
                                    "WHERE w.rectime = ( SELECT max (rectime) FROM newcostar_decarte_frs WHERE w.id = id ) " +
                                    "ORDER BY w.rectime DESC " +
                                    "LIMIT {0} OFFSET {2}";
            // Same placeholder mapping as the attendance list: {0} LIMIT, {1} filter inside
            // EXISTS, {2} OFFSET.
            return dbHelperSQL.Query(string.Format(selectStr, pagesize, where, page, where)).Tables[0];
        }

        /// <summary>
        /// Counts qualifying members, then returns a page of records with member profile, rank,
        /// indicator totals and bound employee names.
        /// </summary>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            string where = string.Empty;

            // Concatenates where, "rectime", the escaped start, "<=", the escaped end and an empty
            // string, with nothing between them.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                var clo = new string[] { where, "rectime", starttime.Replace("'", "''"), "<=", endtime.Replace("'", "''"), "" };
                where = string.Concat(clo);
            }
            // Restricts to one member by b.id.
            if (!string.IsNullOrEmpty(employee))
            {
                where = CommonBLL.BindSqlWhere(where, "b.id = '", employee.Replace("'", "''"), "'");
            }

            DbHelperSQL dbHelperSQL = CommonBLL.GetDbHelper(DBName);
            StringBuilder sb;
            string sql3;

            // Selects mem_memberphoto rows whose rectime_one equals rectime_two. If
            // GetSingleString on this query returns "1", b_table is dropped before it is
            // recreated.
            sql3 = @"select sub.memberid,sub.rectime from (
                    SELECT memberid, rectime,rectime_one,rectime_two from mem_memberphoto ) sub 
                    where sub.rectime_one = sub.rectime_two ";

            if (dbHelperSQL.GetSingleString(sql3, 0) == "1")
            {
                sb = new StringBuilder();
                sb.Append("drop table if exists b_table");
                dbHelperSQL.ExecuteSql(sb.ToString());
            }
            // Recreates b_table as a temp table from the same selection. It must exist before the
            // count query below runs, because that query left-joins it.
            sb = new StringBuilder();
            sb.Append("create temp table b_table as ");
            sb.Append("select sub.memberid,sub.rectime from ( ");
            sb.Append("SELECT memberid, rectime,rectime_one,rectime_two ");
            sb.Append("from mem_memberphoto ");
            sb.Append(") sub ");
            sb.Append("where sub.rectime_one = sub.rectime_two ");
            dbHelperSQL.ExecuteSql(sb.ToString());

            // GROUP BY b.id makes each member one group, so a member with three records adds 1 to
            // the count. where is inserted inside the EXISTS subquery.
            string selectStr = @"SELECT count(*) FROM (
                SELECT  a.id, a.cn_name, a.birthday, a.cellphone, a.photo, a.keyname,a.file_format FROM newcostar_decarte_frs a
                        LEFT JOIN mem_member b ON ( a.id = to_char ( b.id ) ) left join b_table c on b.id = CAST (c.memberid AS INT)  
                        WHERE exists(SELECT t.btype FROM mem_member t WHERE to_char ( t.id) = a.id and t.linetext='正式会员'" + where + ") and b.sex<>1  " +
                        "and to_char ( a.rectime, 'yyyy-MM-dd HH24:mm:ss' ) >= to_char ( b.joindate, 'yyyy-MM-dd HH24:mm:ss' ) " +
                        "GROUP BY b.id " +
                        "ORDER BY max ( to_char ( a.rectime, 'yyyy-MM-dd HH24:mm:ss' ) ) DESC ) w ";

            // count is set by GetCount on the grouped query.
            count = dbHelperSQL.GetCount(selectStr);
            // CASE WHEN 1 = 1 always takes the v_memind values, coalesced to 0, so the mem_member
            // criterion, minus and memb_cost columns are not read. day is the day component of
            // c.rectime minus b.lastbuydate; for example, an interval of 10 days 5 hours gives 10.
            // pagesize and page are concatenated in as LIMIT and OFFSET. The where filter is used
            // in the count query only.
            string str = @"SELECT b.lastbuynum,
                        d.rank_num, b.id,b.NAME, c.rectime,ce.codeid as cardtype,
                        ( SELECT account FROM sms_account WHERE branch = e.shops LIMIT 1 )as account,
                        CASE WHEN 1 = 1 THEN COALESCE ( v.pv, 0 ) ELSE COALESCE ( b.criterion, 0 ) END AS criterion,
                        CASE WHEN 1 = 1 THEN COALESCE ( v.mincome, 0 ) ELSE COALESCE ( b.minus, 0 ) END AS minus,
                        CASE WHEN 1 = 1 THEN COALESCE ( v.income, 0 ) ELSE COALESCE ( b.memb_cost, 0 ) END AS memb_cost,
                        ( select codeid from n_bse_codesys where pcode='YGDQZT' and code=b.linetext) as linetext,  
                        b.birthday, b.cellphone AS phone, C.rectime,
                        CASE WHEN b.hztype = 1 THEN 1 ELSE 0 END AS hzstate, ( to_char( b.joindate, 'yyyy-MM-dd HH24:mm:ss' ) ) AS joindate,
                            (select empname from bse_empinfo where id=b.first_memb::INTEGER) as first_memb,
                            (select empname from bse_empinfo where id=b.bind_salesempid::INTEGER) as bind_salesempid,
                            (select empname from bse_empinfo where id=b.bind_bodyempid::INTEGER)as bind_bodyempid,
                            (select empname from bse_empinfo where id=b.bind_faceempid::INTEGER)as bind_faceempid,
                        EXTRACT(DAY FROM cast( c.rectime AS TIMESTAMP) - CAST(b.lastbuydate AS TIMESTAMP)) AS day,
                        COALESCE((select sychnname FROM bse_custom WHERE exists(SELECT ename FROM sys_custom where key='QPMembLinestext' and ename=b.linetext) LIMIT 1),(SELECT ename FROM sys_custom WHERE key = 'QPMembLinestext' and ename=b.linetext limit 1)) as linenocname,  
                        e.shops,e.shortname,ce.name as cardname,b.foodalg,b.foodallergy,b.member_food_id as foodtype,co.name as foodtypename,C.file_format
                    FROM
                        newcostar_decarte_frs c LEFT JOIN mem_member b ON ( c.ID = to_char ( b.ID ) ) LEFT JOIN mem_cardtype ce ON ( b.cardid = ce.id )
                        LEFT JOIN sys_shops e ON ( b.branch = e.branch AND e.isuse = 1 ) LEFT JOIN mem_memberextend d ON ( b.ID = d.memberid )
                        LEFT JOIN v_memind v ON ( v.memberid = b.ID ) left join bse_code co on b.member_food_id=co.codeid
                    WHERE
                        exists ( SELECT t.btype FROM mem_member t WHERE to_char ( t.ID ) = c.ID and t.linetext='正式会员' " + " ) and b.sex <> 1  " +
                        "and to_char ( c.rectime, 'yyyy-MM-dd HH24:mm:ss' ) >= to_char ( b.joindate, 'yyyy-MM-dd HH24:mm:ss' ) " +
                        "GROUP BY C.ID,C.photo_key,C.database_addr,d.rank_num,b.id,b.NAME,c.rectime,v.pv,v.mincome,v.income,e.shops,e.shortname,ce.codeid,ce.name,v.cardtype " +
                        "ORDER BY max ( c.rectime ) DESC LIMIT " + pagesize + " OFFSET " + page + "";
            return dbHelperSQL.Query(str).Tables[0];
        }

    }
}
