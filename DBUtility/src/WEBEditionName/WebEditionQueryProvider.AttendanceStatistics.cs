/*
 * Produces attendance statistics, per-employee location rows, day-rule lookups, a user table and
 * photo-download results. Each method builds SQL from StringResources text, passes user values
 * through EscapeSqlLiteral, which doubles single quotes, and runs the SQL through
 * DtHelper.GetWebSQLHelper(DBName). GetAttendanceStatisticsList works in a fixed sequence against
 * the database: it reads a state value, may run an extra statement, executes a batch, then counts
 * and pages. ifdatecount and ifdatejiaban look up rows by a caller-supplied day string.
 * GetPhotoQueryUrl chains optional filters through SingleArgFormatter.
 */
using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            string strSqlWhere = string.Empty;

            // This test differs in shape from the one in the other file. An empty starttime puts
            // one constant on the left; otherwise the left side is endtime's emptiness flag. The
            // result is then compared with a second constant.
            if ((string.IsNullOrEmpty(starttime) ? IntConstants.Get(104820) : (string.IsNullOrEmpty(endtime) ? 1 : 0)) == IntConstants.Get(104816))
            {
                //添加时间条件
                string[] sins = new string[IntConstants.Get(104824)];
                sins[IntConstants.Get(104828)] = strSqlWhere;
                sins[IntConstants.Get(104832)] = StringResources.GetString(716941);
                sins[IntConstants.Get(104836)] = EscapeSqlLiteral(starttime);
                sins[IntConstants.Get(104840)] = StringResources.GetString(366979);
                sins[IntConstants.Get(104844)] = EscapeSqlLiteral(endtime);
                sins[IntConstants.Get(104848)] = StringResources.GetString(28787);
                strSqlWhere = string.Concat(sins);
            }
            if ((string.IsNullOrEmpty(employee) ? 1 : 0) == IntConstants.Get(104852))
            {
                //添加人员条件
                strSqlWhere = strSqlWhere + StringResources.GetString(717040) + EscapeSqlLiteral(employee) + StringResources.GetString(18361);
            }

            StringBuilder textbuilder = new StringBuilder();
            string tableKey = StringResources.GetString(717073);
            // The state string is read with a resource key and a constant. When it equals resource
            // 22588, the statement built below runs before the main batch.
            string tableState = DtHelper.GetWebSQLHelper(DBName).GetSingleString(tableKey, IntConstants.Get(104856));
            if (tableState == StringResources.GetString(22588))
            {
                textbuilder = new StringBuilder();
                textbuilder.Append(StringResources.GetString(717215));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(textbuilder));
            }

            // The six fragments are appended in order and executed as one batch. This happens
            // after the conditional statement above and before the count and page queries.
            textbuilder = new StringBuilder();
            textbuilder.Append(StringResources.GetString(717292));
            textbuilder.Append(StringResources.GetString(717375));
            textbuilder.Append(StringResources.GetString(692936));
            textbuilder.Append(StringResources.GetString(717420));
            textbuilder.Append(StringResources.GetString(717485));
            textbuilder.Append(StringResources.GetString(717542));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(textbuilder));

            //获取总行数
            string totalSql = StringResources.GetString(1970841) + strSqlWhere + StringResources.GetString(1971407);
            // count takes whatever integer ExecuteSql returns for totalSql, not a value read from
            // a result row. totalSql is the only query here that includes strSqlWhere.
            count = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(totalSql);

            // The page query is built from pagesize and page only. The where fragment is not part
            // of it, so the employee and date filters shape just the count.
            string[] strArrs = new string[IntConstants.Get(104872)];
            strArrs[IntConstants.Get(104876)] = StringResources.GetString(718457);
            strArrs[IntConstants.Get(104880)] = pagesize.ToString();
            strArrs[IntConstants.Get(104884)] = StringResources.GetString(718482);
            strArrs[IntConstants.Get(104888)] = page.ToString();
            strArrs[IntConstants.Get(104892)] = StringResources.GetString(718730);
            string strsql = string.Concat(strArrs);

            return DtHelper.GetWebSQLHelper(DBName).Query(strsql).Tables[IntConstants.Get(104896)];
        }

        /// <summary>
        /// Seven fixed fragments open the query, then optional filters follow, then a closing
        /// fragment. employeeid and starttime are read through Length, so a null in either throws.
        /// btypeid is tested with IsNullOrEmpty instead.
        /// </summary>
        public override DataTable GetAttendanceStatLat(string employeeid, string btypeid, string starttime, string DBName)
        {
            StringBuilder textbuilder = new StringBuilder();
            textbuilder.Append(StringResources.GetString(718807));
            textbuilder.Append(StringResources.GetString(719007));
            textbuilder.Append(StringResources.GetString(719229));
            textbuilder.Append(StringResources.GetString(1971703));
            textbuilder.Append(StringResources.GetString(719773));
            textbuilder.Append(StringResources.GetString(719834));
            textbuilder.Append(StringResources.GetString(719919));
            if (employeeid.Length > IntConstants.Get(104900))
            {
                textbuilder.Append(StringResources.GetString(720004) + EscapeSqlLiteral(employeeid) + StringResources.GetString(28787));
            }
            if (starttime.Length > IntConstants.Get(104904))
            {
                // Two length thresholds choose the date fragment. Lengths at or below the first
                // threshold add no date filter, and lengths above the second use the other
                // fragment.
                if (starttime.Length > IntConstants.Get(104908))
                {
                    textbuilder.Append(StringResources.GetString(1971965) + EscapeSqlLiteral(starttime) + StringResources.GetString(28787));
                }
                else
                {
                    textbuilder.Append(StringResources.GetString(1971996) + EscapeSqlLiteral(starttime) + StringResources.GetString(28787));
                }
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(104912))
            {
                textbuilder.Append(StringResources.GetString(720139) + EscapeSqlLiteral(btypeid) + StringResources.GetString(18361));
            }
            textbuilder.Append(StringResources.GetString(1972059));

            return DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(textbuilder)).Tables[IntConstants.Get(104916)];
        }

        /// <summary>
        /// Collects one column from each row that matches weeks, prefixing each value with resource
        /// 18350 and trimming trailing characters of the code IntConstants gives. When no rows
        /// match, the result is an empty string.
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            string lsSql = "";
            string lsSql2 = StringResources.GetString(720258) + EscapeSqlLiteral(weeks) + StringResources.GetString(695483);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(lsSql2).Tables[IntConstants.Get(105048)];
            if (dt.Rows.Count > IntConstants.Get(105052))
            {
                for (int i = IntConstants.Get(105056); i < dt.Rows.Count; i += IntConstants.Get(105060))
                {
                    lsSql = lsSql + (StringResources.GetString(18350) + Convert.ToString(dt.Rows[i][StringResources.GetString(720436)]));
                }
                lsSql = lsSql.TrimEnd((char)IntConstants.Get(105064));
            }

            return lsSql;
        }

        /// <summary>
        /// The result starts at a constant-derived default. Only the first cell of the first row
        /// decides the value: it takes one value when that cell equals resource 22585 and the other
        /// value otherwise. No rows leaves the default.
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool ifjia = IntConstants.Get(105068) != 0;
            string strsql = StringResources.GetString(695341) + EscapeSqlLiteral(weeks) + StringResources.GetString(720443);
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(strsql).Tables[IntConstants.Get(105072)];
            if (dt.Rows.Count > IntConstants.Get(105076))
            {
                if (Convert.ToString(dt.Rows[IntConstants.Get(105080)][IntConstants.Get(105084)]) == StringResources.GetString(22585))
                {
                    ifjia = IntConstants.Get(105088) != 0;
                }
                else
                {
                    ifjia = IntConstants.Get(105092) != 0;
                }

            }

            return ifjia;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            string strsql = StringResources.GetString(720476);
            return DtHelper.GetWebSQLHelper(DBName).Query(strsql).Tables[IntConstants.Get(105096)];
        }

        /// <summary>
        /// 图片下载查询函数
        /// </summary>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            // The bdate filter assigns strWhere and each later filter appends to it. Each value is
            // escaped and then placed into its own resource template by SingleArgFormatter.
            string strWhere = "";
            if ((string.IsNullOrEmpty(bdate) ? 1 : 0) == IntConstants.Get(105100))
            {
                strWhere = SingleArgFormatter.Format(StringResources.GetString(720630), EscapeSqlLiteral(bdate));
            }
            if ((string.IsNullOrEmpty(edate) ? 1 : 0) == IntConstants.Get(105104))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720709), EscapeSqlLiteral(edate));
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(105108))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720790), EscapeSqlLiteral(btypeid));
            }
            if ((string.IsNullOrEmpty(etypeid) ? 1 : 0) == IntConstants.Get(105112))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(723917), EscapeSqlLiteral(etypeid));
            }
            if ((string.IsNullOrEmpty(imagetype) ? 1 : 0) == IntConstants.Get(105116))
            {
                strWhere = strWhere + SingleArgFormatter.Format(StringResources.GetString(720874), EscapeSqlLiteral(imagetype));
            }
            string ChkWhere = string.Empty;
            // chk1 chooses one of two suffixes. A null or any other value takes the second one.
            if (chk1 == StringResources.GetString(35515))
            {
                ChkWhere = StringResources.GetString(720925);
            }
            else
                ChkWhere = StringResources.GetString(720956);
            // The filters fill the template's {0}, and the chk1 suffix is concatenated after the
            // formatted text.
            string SearchSql = string.Format(StringResources.GetString(723962), strWhere) + ChkWhere;
            return DtHelper.GetWebSQLHelper(DBName).Query(SearchSql).Tables[IntConstants.Get(105120)];
        }
    }
}
