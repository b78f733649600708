/*
 * Produces the order report by customer or supplier against an Oracle-style database chosen by
 * SUBFACTORYID. GetOrderReportOfBType builds a WHERE clause and a query grouped per bill. It runs
 * that query wrapped in a SUM to fill the six ref totals, then wraps it again with display
 * formatting and ordering for a paged fetch. ToSqlLiteral doubles single quotes for values placed
 * inside quoted literals.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetOrderReportOfBType(GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            // bb_101 starts with WHERE 1 = 1 because it is substituted directly after the view
            // name, and every later filter begins with AND.
            string bb_101 = " WHERE 1 = 1";

            //带出当前登陆人是哪个用户
            if (!string.IsNullOrEmpty(back.CLIENTZCRID) && !string.IsNullOrEmpty(back.CLIENTBLID))
            {
                // The user filter applies only when both IDs are given, and it matches rows where
                // either one equals its value.
                bb_101 = bb_101 + " AND (CLIENTZCRID = '" + back.CLIENTZCRID.Replace("'", "''") + "' OR CLIENTBLID = '" + back.CLIENTBLID.Replace("'", "''") + "')";
            }
            if (back.ISNEEDCLIENTCODE == "0")//如果客户ID为空则是查出当前登陆账户公司下的所有供应商的信息
            {
                // Limits the report to clients flagged ZT00='1' that are not deleted.
                bb_101 = bb_101 + " AND CLIENTID IN (SELECT CLIENTID FROM _CLIENT WHERE ZT00='1' AND DELETEFLAG+0 = 0)";
            }
            bb_101 = bb_101 + GetCondition("BILLNO", back.BILLNO);
            bb_101 = bb_101 + GetCondition("CLIENTBLNAME", back.CLIENTBLNAME);
            string bb_102 = "";
            string bb_103 = "";
            string bb_104 = "";
            string bb_105 = "";
            string bb_106 = "";
            bb_102 = SumCol2(back.SUBFACTORYID, "BILLNO", " BILLNO", back.ClientType);
            bb_103 = SumCol2(back.SUBFACTORYID, "ORDERQTY", " ORDERQTY", back.ClientType);
            bb_104 = SumCol2(back.SUBFACTORYID, "REACHQTY", " REACHQTY", back.ClientType);
            bb_105 = SumCol2(back.SUBFACTORYID, "UNQTY", " UNQTY", back.ClientType);
            bb_106 = SumCol2(back.SUBFACTORYID, "TAXTOTAL", " TAXTOTAL", back.ClientType);
            // The five column expressions are joined into the select list that fills {3} of
            // bb_109.
            string bb_107 = bb_102 + bb_103 + bb_104 + bb_105 + bb_106;
            // This is the default order. REQYTPE 16 and 24 switch to the sending or receiving
            // company for ISLOGIN 0 or 1, and any other ISLOGIN keeps the default.
            string bb_108 = "SORTID,CREATETIME DESC";
            if (back.REQYTPE == "16")
            {
                if (back.ISLOGIN == "0")
                {
                    bb_108 = "SENDCOMPANY,CREATETIME DESC";
                }
                if (back.ISLOGIN == "1")
                {
                    bb_108 = "ACCEPTCOMPANY,CREATETIME DESC";
                }
            }
            if (back.REQYTPE == "24")
            {
                if (back.ISLOGIN == "0")
                {
                    bb_108 = "SENDCOMPANY,BILLNO DESC";
                }
                if (back.ISLOGIN == "1")
                {
                    bb_108 = "ACCEPTCOMPANY,BILLNO DESC";
                }
            }
            string bb_109 = "SELECT {3},'' STATUSNAME,'0' SORTID,TO_CHAR(MIN(SENDCOMPANY)) SENDCOMPANY,TO_CHAR(MIN(ACCEPTCOMPANY)) ACCEPTCOMPANY,SUBSTR(TO_CHAR(MIN(CREATETIME)),1,8) CREATETIME FROM _VW_ORDER_SO_PO{4} AND CREATETIME >= '{0}' AND CREATETIME <= '{1}' AND XINTAI = '{2}' GROUP BY BILLNO";
            // Values pass through ToSqlLiteral before being placed inside quotes; for example,
            // O'Neil becomes O''Neil.
            string order_sql = string.Format(bb_109, ToSqlLiteral(back.BEGINDATE), ToSqlLiteral(back.ENDDATE), ToSqlLiteral(back.XINTAI), bb_107, bb_101);
            // The doubled braces survive this first Format as {0} and {1}, leaving a template that
            // is filled later with the inner query and its alias.
            string sumSql = string.Format(@"SELECT SUM(ORDERQTY) ORDERQTY,SUM(REACHQTY) REACHQTY,SUM(UNQTY) UNQTY,SUM(TAXTOTAL) TAXTOTAL,SUM(REACHTOTAL) REACHTOTAL,SUM(UNTOTAL) UNTOTAL FROM ({{0}}) {{1}}");
            string sql = string.Format(@"SELECT 0 DM_HYZT,BillNo,200 || SUBSTR(PhoneInterface_Pkg.TransferIEEE754(TO_CHAR(CREATETIME,'yyyyMMddhh24miss'),2 ),15) CREATETIME,
STATUSNAME,
PophoneInterface_Pkg.TransferIEEE754('MTJCZT' || DM_JYZT,2) DM_JYZT,PophoneInterface_Pkg.TransferIEEE754('MTT01' || DM_DDZT,2) DM_DDZT,'19' DM_DDBZ,ZFS00,SFZZHT,PophoneInterface_Pkg.TransferIEEE754('MTJYW' || DM_SLZT,2) DM_SLZT,SH000,TO_CHAR(ST00,'yyyy-MM-dd hh24:mi:ss') ST00,STS004,ClientBLName,TO_CHAR(ClientZCRID) ClientZCRID,ClientZCRName,TO_CHAR(SENDCOMPANY) SENDCOMPANY,TO_CHAR(ACCEPTCOMPANY) ACCEPTCOMPANY,0 SORTID,
NVL(TRIM(ORDERQTY),'0') ORDERQTY,NVL(TRIM(REACHQTY),'0') REACHQTY,NVL(TRIM(UNQTY),'0') UNQTY,NVL(TRIM(TAXTOTAL),'0') TAXTOTAL FROM ({{0}}) {{1}} ORDER BY {{2}}");
            sumSql = string.Format(sumSql, order_sql, "A");

            // Totals default to "0" in case the sum query returns no row. A NULL sum still comes
            // back as an empty string.
            SumOrderQty = "0";
            SumReachQty = "0";
            SumUnQty = "0";
            SumOrderTotal = "0";
            SumReachTotal = "0";
            SumUnTotal = "0";

            // A new helper is created for each query from SUBFACTORYID.
            DataTable sumDt = new DbHelperFactory().CreateHelper(back.SUBFACTORYID).Query(sumSql, new List<IDataParameter>());
            if (sumDt.Rows.Count > 0)
            {
                SumOrderQty = sumDt.Rows[0]["ORDERQTY"].ToString();
                SumReachQty = sumDt.Rows[0]["REACHQTY"].ToString();
                SumUnQty = sumDt.Rows[0]["UNQTY"].ToString();
                SumOrderTotal = sumDt.Rows[0]["TAXTOTAL"].ToString();
                SumReachTotal = sumDt.Rows[0]["REACHTOTAL"].ToString();
                SumUnTotal = sumDt.Rows[0]["UNTOTAL"].ToString();
            }

            // The same order_sql feeds the page query under alias B, so pages and totals cover the
            // same bills.
            sql = string.Format(sql, order_sql, "B", bb_108);
            Dictionary<string, object> paging = new Dictionary<string, object>();
            paging.Add("IsPage", true);
            paging.Add("PageIndex", pageIndex);
            paging.Add("PageSize", pageSize);

            return new DbHelperFactory().CreateHelper(back.SUBFACTORYID).QueryPage(sql, new List<IDataParameter>(), paging);
        }

        private static string ToSqlLiteral(object value)
        {
            // Convert.ToString turns null into an empty string, so a missing value becomes '' in
            // the SQL rather than failing.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
