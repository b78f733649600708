/*
 * Produces an order report grouped by order and item from the FSALEORDER tables in the database
 * named by DbName. GetOrderReportOfPType assembles date, routing and keyword filters and builds
 * one grouped query. It runs that query wrapped in SUMs for the six ref totals and again with an
 * ORDER BY for a paged fetch. EscapeSqlText doubles single quotes for values placed inside quoted
 * literals.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetOrderReportOfPType(GetOrderReportOfPTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            #region 分厂where条件

            string ROUTINGsql = "";

            // BETWEEN includes both ends, and the filter is added only when both dates are
            // present.
            if (!string.IsNullOrEmpty(back.BeginDate) && !string.IsNullOrEmpty(back.EndDate))
            {
                string[] sql123 = new string[6];
                sql123[0] = ROUTINGsql;
                sql123[1] = " AND A.DIRECT_TIME BETWEEN '";
                sql123[2] = EscapeSqlText(back.BeginDate);
                sql123[3] = "' AND '";
                sql123[4] = EscapeSqlText(back.EndDate);
                sql123[5] = "'";
                ROUTINGsql = string.Concat(sql123);
            }
            // When Maker matches an empty string by IsEqualsStr, only rows with ResSpec3 D10 or
            // D11 are kept.
            if (back.Maker.IsEqualsStr(""))
            {
                ROUTINGsql = ROUTINGsql + " AND A.ResSpec3 IN ('D10','D11')";
            }

            ROUTINGsql += ROUTINGWhereSql("A.ROUT_ID", back.Routing);
            ROUTINGsql += ROUTINGWhereSql("A.Maker", back.Master);

            #endregion

            string whereOrderNo = GetKeyWordWhereSql(back.DbName, "A.CLASSDSNO", "OrderNo", back.KeyWord);
            string whereClassCoding = GetKeyWordWhereSql(back.DbName, "A.CLASSCODING", "ClassCoding", back.KeyWord);
            string whereUnit = GetKeyWordWhereSql(back.DbName, "A.unit", "unit", back.KeyWord);
            string whereCUnit = GetKeyWordWhereSql(back.DbName, "A.CUNITID", "CUnitID", back.KeyWord);
            string whereMaterial = GetKeyWordWhereSql(back.DbName, "C.MATDSNO", "MatDsNo", back.KeyWord);

            string[] keyWordSqls = new string[5];
            keyWordSqls[0] = whereOrderNo;
            keyWordSqls[1] = whereClassCoding;
            keyWordSqls[2] = whereUnit;
            keyWordSqls[3] = whereCUnit;
            keyWordSqls[4] = whereMaterial;
            // The five keyword fragments are joined in order and placed at {3}, ahead of the
            // routing filter at {4}.
            string keyWordSql = string.Concat(keyWordSqls);

            // The default shows the newest first. SortField OrderQty or UnQty with an empty
            // SortType sorts ascending, and SortType "1" sorts descending.
            string orderBySql = " ORDER BY Direct_Time DESC";
            if (back.SortField.IsEqualsStr("OrderQty"))
            {
                if (back.SortType.IsEqualsStr(""))
                {
                    orderBySql = " ORDER BY OrderQty ASC";
                }
                if (back.SortType.IsEqualsStr("1"))
                {
                    orderBySql = " ORDER BY OrderQty DESC";
                }
            }
            if (back.SortField.IsEqualsStr("UnQty"))
            {
                if (back.SortType.IsEqualsStr(""))
                {
                    orderBySql = " ORDER BY UnQty ASC";
                }
                if (back.SortType.IsEqualsStr("1"))
                {
                    orderBySql = " ORDER BY UnQty DESC";
                }
            }

            // ReachQty and ReachTotal are fixed at 0, so UnQty equals OrderQty and UnTotal equals
            // OrderTotal. For example, lines of 5 at price 2 and 3 at price 4 give OrderQty 8 and
            // OrderTotal 22. The WHERE tests on A drop C rows with no matching A.
            string sqlTemplate = "SELECT A.CLASSDSNO AS OrderNo, A.CLASSCODING AS ClassCoding, A.unit, A.CUNITID AS CUnitID, MAX(A.DIRECT_TIME) AS Direct_Time, SUM(C.Qty) AS OrderQty, 0 AS ReachQty, SUM(C.Qty) AS UnQty, SUM(C.Qty * C.Price) AS OrderTotal, 0 AS ReachTotal, SUM(C.Qty * C.Price) AS UnTotal FROM FSALEORDERDT C LEFT JOIN FSALEORDER A ON A.FFORDERID = C.LogID WHERE A.doc_class = '{0}' AND C.status = '{1}' AND A.PTYPE = '{2}' {3}{4} GROUP BY A.CLASSDSNO, A.CLASSCODING, A.unit, A.CUNITID";
            object[] sqlArgs = new object[5];
            sqlArgs[0] = EscapeSqlText(back.DocClass);
            sqlArgs[1] = EscapeSqlText(back.Status);
            sqlArgs[2] = EscapeSqlText(back.PType);
            sqlArgs[3] = keyWordSql;
            sqlArgs[4] = ROUTINGsql;
            // A null DocClass, Status or PType escapes to null, which Format writes as empty,
            // giving '' in the SQL.
            string sql = string.Format(sqlTemplate, sqlArgs);

            // The doubled braces leave placeholders for the inner query, its alias and, for pages,
            // the ORDER BY.
            string sumSql = string.Format("SELECT SUM(OrderQty) AS orderQty, SUM(ReachQty) AS ReachQty, SUM(UnQty) AS UnQty, SUM(OrderTotal) AS OrderTotal, SUM(ReachTotal) AS ReachTotal, SUM(UnTotal) AS UnTotal FROM ({{0}}) {{1}}");
            string pageSql = string.Format("SELECT * FROM ({{0}}) {{1}}{{2}}");
            sumSql = string.Format(sumSql, sql, "T1");

            // Totals start empty here rather than "0", so an empty result leaves all six as empty
            // strings.
            SumOrderQty = "";
            SumReachQty = "";
            SumUnQty = "";
            SumOrderTotal = "";
            SumReachTotal = "";
            SumUnTotal = "";

            DataTable dtR = DbHelperFactory.GetInstance().GetDbHelper(back.DbName).FillTable(sumSql, new List<DbParameter>());
            if (dtR.Rows.Count > 0)
            {
                SumOrderQty = dtR.Rows[0]["orderQty"].ToString();
                SumReachQty = dtR.Rows[0]["ReachQty"].ToString();
                SumUnQty = dtR.Rows[0]["UnQty"].ToString();
                SumOrderTotal = dtR.Rows[0]["OrderTotal"].ToString();
                SumReachTotal = dtR.Rows[0]["ReachTotal"].ToString();
                SumUnTotal = dtR.Rows[0]["UnTotal"].ToString();
            }
            // The page query reuses the same grouped sql under alias T2, so pages and totals cover
            // identical rows.
            pageSql = string.Format(pageSql, sql, "T2", orderBySql);

            Dictionary<string, object> d = new Dictionary<string, object>();
            d.Add("SumClass", true);
            d.Add("pageIndex", pageIndex);
            d.Add("pageSize", pageSize);
            return DbHelperFactory.GetInstance().GetDbHelper(back.DbName).GetPageTable(pageSql, new List<DbParameter>(), d);
        }

        private static string EscapeSqlText(object value)
        {
            // Returns null for null input rather than an empty string.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
