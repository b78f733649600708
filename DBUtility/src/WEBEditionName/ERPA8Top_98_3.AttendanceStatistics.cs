using ICSharpCode.SharpZipLib.Zip;
using Ionic.Zip;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Net.Sockets;
using System.Text;
using ZipFile = Ionic.Zip.ZipFile;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 考勤统计
        /// <summary>
        /// 考勤统计
        /// </summary>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            string tj = string.Empty;
            #region 时间
            // The date filter is added only when both bounds are present; one bound alone is
            // ignored. BETWEEN includes both ends.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                string[] a = new string[6];
                // tj is prepended so any earlier conditions are kept ahead of the date range.
                a[0] = tj;
                a[1] = " and zz.daka_date between '";
                a[2] = EscapeSqlLiteral(starttime);
                a[3] = "' and '";
                a[4] = EscapeSqlLiteral(endtime);
                a[5] = "'";
                tj = string.Concat(a);
            }
            #endregion
            #region 员工
            if (string.IsNullOrEmpty(employee) == false)
            {
                tj = string.Concat(tj, " and zz.employeeid = '", EscapeSqlLiteral(employee), "'");
            }
            #endregion
            StringBuilder sb = new StringBuilder();
            string oidval = "oid";
            string tb = "select oid FROM att_kqday";
            oidval = DataAccess.JudgmentFieldToTable(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), tb, 0);
            // This extra query runs only when JudgmentFieldToTable returns "3". It uses
            // information_schema with database(), so it looks only at the schema of the current
            // connection.
            if (oidval == "3")
            {
                sb = new StringBuilder();
                sb.Append("select ifnull(oid,0) FROM information_schema.tables  where table_schema in (select database()) and  table_name='att_kqday'");
                bool istable = (DataAccess.GetDataRows(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sb.ToString()) > 0 ? true : false);
            }
            sb = new StringBuilder();
            sb.Append("select * from att_work_hight_sup;");
            sb.Append("select * from att_attendanceday;");
            sb.Append("select kd_iscbv from att_kqday;");
            sb.Append("select training_score from att_jifen_info;");
            sb.Append("select typeid from att_kqday;");
            sb.Append("select kd_isyxcal from att_kqday;");
            int rows = DataAccess.GetDataRows(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sb.ToString());
            // The count applies the date and employee conditions gathered in tj to
            // wp_zz_zhengchang.
            string sqlcount = string.Concat("select count(*) from wp_zz_zhengchang zz where 1=1", tj, " ");
            count = DataAccess.GetDataTableCount(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sqlcount);
            string[] sbsql = new string[5];
            // The row count to skip is page as given, not page times pagesize; with pagesize 20
            // and page 40 this returns rows 41 to 60 in descending oid order.
            sbsql[0] = string.Concat("select a.* from att_kqday a,wp_zz_zhengchang zz where a.daka_oid=zz.oid", tj, " order by a.oid desc limit ");
            sbsql[1] = pagesize.ToString();
            sbsql[2] = " offset ";
            sbsql[3] = page.ToString();
            sbsql[4] = " ";
            string s = string.Concat(sbsql);
            return DataAccess.Query(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), s).Tables[0];
        }

        /// <summary>
        /// 导出
        /// </summary>
        public override DataTable GetAttendanceStatLat(string employeeid, string btypeid, string starttime, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // DATE_FORMAT with %H:%i:%S keeps only the time of day.
            sb.Append("select ep.userid BH,ep.username XM,ep.numbers GH,ep.enterdate RZSJ,shift.NAME BC,shift.WORK_HOURS GZSC,d2.shigongzu JGZYE1,d1.renshu JGY1,DATE_FORMAT(kq.kd_ondutytime,'%H:%i:%S') SGSJ1,DATE_FORMAT(kq.kd_offdutytime,'%H:%i:%S') XGSJ1,");
            sb.Append("d4.shigongzu JGZYE2,d3.renshu JGY2,DATE_FORMAT(kqw.kd_ondutytime,'%H:%i:%S') SGSJ2,DATE_FORMAT(kqw.kd_offdutytime,'%H:%i:%S') XGSJ2,kq.kd_gztime GZSC1,");
            sb.Append("kqw.kd_gztime GZSC2,wo.TYPENAME BCLX,DATE_FORMAT(wo.SG_ZDTIME,'%H:%i:%S') ZDSGSJ,DATE_FORMAT(wo.XG_ZDTIME,'%H:%i:%S') ZDXGSJ,");
            sb.Append("kq.kd_kuanggongnum KGTS1,kqw.kd_kuanggongnum KGTS2,kq.kd_chidao1num  CDTS1,kq.kd_chidao2num CDTS2,kqw.kd_zaotui1num AKTS1,kqw.kd_zaotui2num AKTS2,");
            sb.Append("kqw.kd_qingjiadaynum QJTS,kqw.kd_chuqinzcnum CQTS,kqw.kd_chuqinjbzenum CQJBTS,wo.SG_DATE GTJSKSSJ,wo.XG_DATE GTJSJSSJ,wo.SECONDTOF1 GTCQTSBZ,");
            sb.Append("wo.SECONDTOF2 GTXJTSBZ,kqw.kd_cqzssdgz BZCQTS,kqw.kd_chuqinzcnum + kqw.kd_yuedunum - kqw.kd_chidao1num - kqw.kd_zaotui1num - kqw.kd_qingjiadaynum CQ,");
            sb.Append("kqw.kd_chuqinzcnum + kqw.kd_yuedunum + kqw.kd_boluonum - kqw.kd_chidao1num - kqw.kd_zaotui1num - kqw.kd_kuanggongnum*10 CSLCQNUM,");
            sb.Append("wo.HOUR_RATE hour_rate,kqw.kd_dangqinjbzenum CQJBBZTS,kq.kd_shoulishoushu SAJQJML,kq.kd_yuejqbs QJBS,kq.kd_yuedunum - kqw.kd_yuejqbs - kq.kd_shijiquekan CQB,");
            sb.Append("kqw.kd_guanjialszc GJSTS,kqw.kd_kuanggongnum KGSS,kq.kd_MORNING DKSJ,kqw.kd_BOLUO BWDKSJ,kqw.kd_qingjiaanalyze AQJTS,kq.kd_zaotuitime ZTSJ,kqw.kd_BGDays BGTS ");
            sb.Append(" from att_kqday kq,att_kqdaywz kqw,att_work_outwork wo,att_shift shift,att_employees_sectionday d1,");
            sb.Append("att_employees_sectionday d2,att_employees_sectionday d3,att_employees_sectionday d4,wp_zz_zhengchang zz,wp_pers_employees ep ");
            sb.Append("left join att_holidays hol on ep.holidays=hol.oid ");
            // att_employees_sectionday is joined four times. d1 and d2 are tied to kq with JG 1
            // and 2, and d3 and d4 are tied to kqw with JG 1 and 2.
            sb.Append("where kq.daka_oid=zz.oid and shift.SHIFT_ID=zz.zz_sbid and d1.ZZ_OID=shift.OID AND d1.KD_ID=kq.OID and d1.JG=1 and d2.ZZ_OID=shift.OID and d2.KD_ID=kq.OID and d2.JG=2 ");
            sb.Append("and d3.ZZ_OID=shift.OID and d3.KD_ID=kqw.OID and d3.JG=1 and d4.ZZ_OID=shift.OID and d4.KD_ID=kqw.OID and d4.JG=2 and wo.OID=kqw.OID_WY ");
            sb.Append("and kqw.daka_oid=zz.oid and ep.oid=zz.employeeid ");
            // Each optional filter is appended only when its input passes the check. Every value
            // goes through EscapeSqlLiteral before being quoted.
            if (DataAccess.CompareData_NUM(employeeid) != 0)
            {
                sb.Append(string.Concat(" and zz.employeeid = '", EscapeSqlLiteral(employeeid), "'"));
            }
            if (DataAccess.CompareData_NUM(starttime) != 0)
            {
                if (DataAccess.CompareData_NUM(starttime) > 10)
                {
                    sb.Append(string.Concat(" and kqw.kd_work_date between '", EscapeSqlLiteral(starttime), "'"));
                }
                else
                {
                    // Formatting kd_work_date to a date string matches any time of day on that
                    // date.
                    sb.Append(string.Concat(" and DATE_FORMAT(kq.kd_work_date,'%Y-%m-%d') = '", EscapeSqlLiteral(starttime), "'"));
                }
            }
            if (string.IsNullOrEmpty(btypeid) == false)
            {
                sb.Append(string.Concat(" and kqw.typeid = '", EscapeSqlLiteral(btypeid), "'"));
            }
            sb.Append(" order by 1 desc ");
            return DataAccess.Query(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sb.ToString()).Tables[0];
        }
        #endregion

        public override string ifdatecount(string weeks, string DBName)
        {
            string a = "";
            string sb1 = string.Concat("select hd_date from att_holiday where weeks='", EscapeSqlLiteral(weeks), "'");
            DataTable dt = DataAccess.Query(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sb1).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i = i + 1)
                {
                    a = string.Concat(a, ",", dt.Rows[i]["hd_date"].ToString());
                }
                // Removes the leading comma. When there are no rows the result stays an empty
                // string.
                a = a.Substring(1);
            }
            return a;
        }

        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool a = false;
            string sb1 = string.Concat("select distinct hd_date from att_holiday where hd_date='", EscapeSqlLiteral(weeks), "'");
            DataTable dt = DataAccess.Query(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sb1).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Returns true only when a matching row exists and its first column does not read
                // "1". When there is no row it returns false.
                if (dt.Rows[0][0].ToString() == "1")
                {
                    a = false;
                }
                else
                {
                    a = true;
                }
            }
            return a;
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        /// <returns>用户信息</returns>
        public override DataTable GetUserDataTable(string DBName)
        {
            // MySQL CONCAT gives NULL if any of the three parts is NULL, so crmusername can be
            // empty for such users.
            string sb = "select oid,CONCAT(fanmingzi,unicode,mihuzi) crmusername from org_uniteduser";
            return DataAccess.Query(DataAccess.AddBase(DataAccess.GetConnectionStr(), DBName), sb).Tables[0];
        }

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a quoted MySQL literal,
        /// e.g. O'Brien becomes O''Brien and a\b becomes a\\b. Null is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
#endif
    }
}
