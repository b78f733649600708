/*
 * Runs one paged, grouped query that returns, per voucher, a row count and a price total converted
 * by the exchange rate valid now, filtered by a date range, voucher and item text, and data-area
 * fragments. GetProcurementDetailStat builds a format template from fixed SQL text plus fragments
 * from GetYearWhere and ERPA8GetParametersForStatement. It then fills nine placeholders with
 * escaped request text, a sort clause and paging numbers, and queries the database chosen by
 * back.userid. EscapeSql doubles single quotes in the four text values that sit inside quoted
 * literals.
 */
using Model.JsonClass;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetProcurementDetailStat(GetProcurementDetailObject back)
        {
            string where = "";
            string year_where = string.Empty;
            string month_where = string.Empty;
            string parts_where = string.Empty;
            string maintenanece_material_where = string.Empty;
            string partsnumber_where = string.Empty;
            string mmnumber_where = string.Empty;
            year_where = this.GetYearWhere(back.userid, "V.VOUDATE", "V.DATAAREAID", back.dataAreaId);
            month_where = this.GetYearWhere(back.userid, "V.VOUDATE", "V.DATAAREAID", back.dataAreaId);
            parts_where = this.GetYearWhere(back.userid, "V.VOUCHER", "V.DATAAREAID", back.dataAreaId);
            maintenanece_material_where = this.GetYearWhere(back.userid, "V.VOUDATE", "V.DATAAREAID", back.dataAreaId);
            where = this.GetYearWhere(back.userid, "V.VOUDATE", "V.DATAAREAID", back.dataAreaId);

            string[] wherearr = { year_where, month_where, parts_where, maintenanece_material_where, where };
            partsnumber_where = string.Concat(wherearr);

            string group_select = string.Empty;
            // A groupflag of 1 adds the dealer name as the first select column through placeholder
            // {7}. D.ORIGINNAME is already in the GROUP BY list, so the query is valid with or
            // without it.
            if (back.groupflag == 1)
            {
                group_select = " D.ORIGINNAME AS fdealers,";
            }
            mmnumber_where += this.ERPA8GetParametersForStatement("V.DATAINFOID", back.datainfoid);
            // The request object is overwritten here: back.fdealers now holds a SQL fragment and
            // is passed as placeholder {4}.
            back.fdealers = this.ERPA8GetParametersForStatement("V.DATAAREAID", back.fdealers);

            // SQL Server only accepts OFFSET/FETCH after an ORDER BY, so every branch yields a
            // clause. An unknown or null sortfield falls back to newest fromdate, then voucher.
            // The two computed columns sort descending.
            string order_sql = "";
            if (back.sortfield == "VOUCHER")
            {
                order_sql = " ORDER BY V.VOUCHER";
            }
            else if (back.sortfield == "fromdate")
            {
                order_sql = " ORDER BY V.fromdate";
            }
            else if (back.sortfield == "todate")
            {
                order_sql = " ORDER BY V.todate";
            }
            else if (back.sortfield == "fdealers")
            {
                order_sql = " ORDER BY D.ORIGINNAME";
            }
            else if (back.sortfield == "maintenanecematerialnumber")
            {
                order_sql = " ORDER BY maintenanecematerialnumber DESC";
            }
            else if (back.sortfield == "maintenanecematerialpricenumber")
            {
                order_sql = " ORDER BY maintenanecematerialpricenumber DESC";
            }
            else
            {
                order_sql = " ORDER BY V.fromdate DESC, V.VOUCHER";
            }

            // The placeholders are {0} fromdate, {1} todate, {2} voucher, {3} itemid, {4} dealer
            // fragment, {5} page index, {6} page size, {7} group column and {8} ORDER BY. The two
            // where fragments are concatenated into the template before formatting, so a brace in
            // either would be read as a format item. For example, page 3 with size 20 gives OFFSET
            // 40 ROWS FETCH NEXT 20.
            string[] sqlarr = {
                @" SELECT {7}
	                    V.VOUCHER,
		                V.fromdate,
		                V.todate,
		                V.datainfoid,
		                V.DATAAREAID,
						count(V.VOUCHER) AS maintenanecematerialnumber,
						ROUND(sum(V.PRICE) * BIG.EXCHRATE, 2) AS maintenanecematerialpricenumber
                    FROM
	                    BI_VW_PARTSBALISTDETAIL V
	                    INNER JOIN BI_VW_SELECTDEALER D ON V.DATAAREAID = D.DATAAREAID
	                    INNER JOIN BI_VW_VIEWDEALERREGIONS E ON V.DATAAREAID = E.DATAAREAID
	                    INNER JOIN ( SELECT F.DATAAREAID AS FDATAAREAID, G.EXCHRATE FROM BI_VW_SELECTDEALER F LEFT JOIN BI_VW_BICURRENCYEXCHRATERMB G ON F.CURRENCY = G.CURRENCYCODE WHERE G.VALIDTODATETIME > GETDATE() AND G.VALIDFROMDATETIME <= GETDATE() AND G.BICURRENCYEXCHSTATE = 1 ) BIG ON V.DATAAREAID = BIG.FDATAAREAID
                    WHERE V.fromdate >= '{0}' AND V.todate <= '{1}' ",
                partsnumber_where,
                @" AND V.VOUCHER LIKE '%{2}%' AND V.ITEMID LIKE '%{3}%' {4} ",
                mmnumber_where,
                @" GROUP BY V.VOUCHER,V.fromdate,V.todate,V.datainfoid,V.DATAAREAID,D.ORIGINNAME, BIG.EXCHRATE {8}
                    OFFSET ({5} - 1) * {6} ROWS FETCH NEXT {6} ROWS ONLY "
            };
            string sqltemplate = string.Concat(sqlarr);
            object[] sqlargs = {
                EscapeSql(back.fromdate),
                EscapeSql(back.todate),
                EscapeSql(back.voucher),
                EscapeSql(back.itemid),
                back.fdealers,
                Convert.ToInt32(back.pageindex),
                Convert.ToInt32(back.pagesize),
                group_select,
                order_sql
            };
            string sql = string.Format(sqltemplate, sqlargs);

            // Only the first table of the result set is returned.
            return DbHelperFactory.GetInstance().GetDbHelper(back.userid).Query(sql).Tables[0];
        }

        /// <summary>
        /// Null becomes empty text, so a missing voucher or item gives LIKE '%%'. A quote is
        /// doubled, so a'b becomes a''b.
        /// </summary>
        private static string EscapeSql(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString().Replace("'", "''");
        }
    }
}
