/*
 * Returns one page of a member card's history: GetVipCardRecharge lists top-ups and
 * GetVipCardConsumption lists spending. Both build an optional filter from the card id and a date
 * range, insert it into a fixed SQL query, and hand the SQL to DbHelperSQL.QueryForPager. The
 * paging options passed are nullable false, curpage and rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetVipCardRecharge(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string keywhere = "";
            if (!String.IsNullOrEmpty(VipCardID))
            {
                // The card id is filtered on the SALAPROVIDE1 alias SP, with single quotes
                // doubled.
                keywhere += " and SP.IDNO='" + VipCardID.Replace("'", "''") + "'";
            }
            // The date filter is added only when both dates are present. It keeps BeginDate
            // inclusive and EndDate exclusive, compared as yyyy-MM-dd text, and Convert.ToDateTime
            // throws on text it cannot parse.
            if (!(String.IsNullOrEmpty(BeginDate) || String.IsNullOrEmpty(EndDate)))
            {
                string[] list = new string[6];
                list[0] = keywhere;
                list[1] = " and ZPT.ZDATE>='";
                list[2] = Convert.ToDateTime(BeginDate).ToString("yyyy-MM-dd");
                list[3] = "' and ZPT.ZDATE<'";
                list[4] = Convert.ToDateTime(EndDate).ToString("yyyy-MM-dd");
                list[5] = "'";
                keywhere = string.Concat(list);
            }

            // {0} to {2} become the table aliases ZPT, SP and BRANCH, and {3} is the filter text.
            // Only rows with UNUSED=0 are kept, newest first.
            strSql.Append(string.Format(@"select CONVERT(char(10),{0}.ZDATE,120) as VipCardRechargeDate,{2}.NAME as VipCardRechargeDepartment,{0}.INUM as RechargeNumber,{0}.ZNAME as VipCardRechargeWay,{0}.ZMONEY as VipCardRechargeMoney,{1}.NAME as VipCardCustomerName from BRAND1 {0} JOIN SALAPROVIDE1 {1} ON {0}.PARENTID = {1}.INDEXID JOIN DEPARTMENT1 {2} ON {0}.ZBRANCH = {2}.INDEXID where {0}.UNUSED=0 {3} order by {0}.ZDATE desc", "ZPT", "SP", "BRANCH", keywhere));

            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht.Add("nullable", false);
            // The pager receives the 1-based or 0-based page index exactly as the caller passed
            // it, together with the page size.
            ht.Add("curpage", pageIndex);
            ht.Add("rows", pageSize);
            return DbHelperSQL.QueryForPager(SqlHelper.GetConnectionString(DbName), strSql.ToString(), dt, ht);
        }

        public override DataTable GetVipCardConsumption(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            string keywhere = "";
            if (!String.IsNullOrEmpty(VipCardID))
            {
                // Here the filters refer to the derived table alias ZC defined at the end of the
                // query.
                keywhere += " and ZC.IDNO='" + VipCardID.Replace("'", "''") + "'";
            }
            if (!(String.IsNullOrEmpty(BeginDate) || String.IsNullOrEmpty(EndDate)))
            {
                string[] list = new string[6];
                list[0] = keywhere;
                list[1] = " and ZC.OUTDATE>='";
                list[2] = Convert.ToDateTime(BeginDate).ToString("yyyy-MM-dd");
                list[3] = "' and ZC.OUTDATE<'";
                list[4] = Convert.ToDateTime(EndDate).ToString("yyyy-MM-dd");
                list[5] = "'";
                keywhere = string.Concat(list);
            }
            StringBuilder strSql = new StringBuilder();
            // The outer select numbers rows with IDENTITY and computes ShiCunJe as ZONG minus the
            // seven discount columns, cast to two decimals.
            strSql.Append("select INDEXID=IDENTITY(int,1,1),CONVERT(char(19),OUTDATE,120) as OUTDATE,INUM,IDNO,ZNAME,NAME,ZONG=CAST(ZONG as numeric(18,2)),YZONG=CAST(YZONG as numeric(18,2)),JINE=CAST(JINE as numeric(18,2)),YJINE=CAST(YJINE as numeric(18,2)),CAST((ZONG-ZHE_YY-ZHE_BB-ZHE_RF-ZHE_BZ-ZHE_MZ-ZHE_HY-ZHE_JF) as numeric(18,2)) as ShiCunJe,MEMO from ");
            strSql.Append("(SELECT OUTDATE,INUM,CARDTYPE.IDNO,");
            // The label is chosen in order: TPY or TPP of 1 is consumption, 2 is return, 4 is gift
            // service, DUI=1 is stocktake, and anything else is other.
            strSql.Append(@"(case when TPY=1 Or TPP =1 then '消费' 
			when TPY=2 Or TPP =2 then '退货' 
			when TPY=4 Or TPP =4 then '赠送服务' 
			when DUI=1 then '盘点'
			ELSE '其他'
			END) as ZNAME
			,CARDTYPE.NAME,");
            // Each embedded -- comment ends with \r\n so the SQL that follows is not swallowed
            // into the comment.
            strSql.Append("ROUND(ISNULL(ZJQ,0.00),2) AS JINE ,\t--金额\r\n 	ROUND(ISNULL(YZONG,0.00),2) AS YJINE,--原金额\r\n");
            strSql.Append("ROUND(ISNULL(ZONG,0.00),2) AS ZONG,\t --总金额   \r\n ");
            strSql.Append("ROUND(ISNULL(YZONG,0.00),2) AS YZONG ,--原总金额 \r\n ");
            strSql.Append("ROUND(ISNULL(ZHE_YY,0.00),2) AS ZHE_YY ,--营销折扣\r\n");
            strSql.Append("ROUND(ISNULL(ZHE_BB,0.00),2) AS ZHE_BB ,--帮宝折扣\r\n");
            strSql.Append("ROUND(ISNULL(ZHE_RF,0.00),2) AS ZHE_RF ,--人防折扣 \r\n ");
            strSql.Append("ROUND(ISNULL(ZHE_BZ,0.00),2) AS ZHE_BZ ,--帮助中心盟员折扣\r\n");
            strSql.Append("ROUND(ISNULL(ZHE_MZ,0.00),2) AS ZHE_MZ ,--门诊医生折扣 \r\n ");
            strSql.Append("ROUND(ISNULL(ZHE_HY,0.00),2) AS ZHE_HY ,--会员折扣 \r\n");
            strSql.Append("ROUND(ISNULL(ZHE_JF,0.00),2) AS ZHE_JF ,--积分折扣 \r\n");
            strSql.Append("ROUND(ISNULL(ZONG-ZHE_YY-ZHE_BB-ZHE_RF-ZHE_BZ-ZHE_MZ-ZHE_HY-ZHE_JF,0.00),2) AS ZJEJ,--实销金额\r\n");
            strSql.Append("AREA,MEMO,BRAND1.ZBRANCH FROM BRAND1\r\n");
            strSql.Append("JOIN KA_XIAOSHOU1 ON KA_XIAOSHOU1.PARENTID = BRAND1.INDEXID ");
            strSql.Append("JOIN CARDTYPE ON CARDTYPE.BRAND1ID = BRAND1.INDEXID ");
            // The first UNION branch covers card sales with a nonzero ZJQ, taking the amount from
            // ZJQ and the discounts from stored columns.
            strSql.Append("WHERE (UNUSED=0) AND KA_XIAOSHOU1.ZJQ<>0 ");
            // The second branch covers rows where ZJQ is zero or null. For these, ZONG is QTY
            // times JINE when TPY is 1 and QTY times TPY otherwise; only the member discount comes
            // from HY_ZHE_FEE1, and the other discounts are 0.
            strSql.Append(" UNION all ");
            strSql.Append("SELECT OUTDATE,INUM,CARDTYPE.IDNO,(case when TPY=1 Or TPP =1 then '消费' ");
            strSql.Append("			when TPY=2 Or TPP =2 then '退货' ");
            strSql.Append("			when TPY=4 Or TPP =4 then '赠送服务' ");
            strSql.Append("			when DUI=1 then '盘点' ");
            strSql.Append("			ELSE '其他' ");
            strSql.Append(" END) as ZNAME,CARDTYPE.NAME,0 AS JINE ,0 AS YJINE,--金额 \r\n");
            strSql.Append("(case when KA_XIAOSHOU1.TPY=1 Then SERDTAIL1.QTY*JINE ELSE SERDTAIL1.QTY*KA_XIAOSHOU1.TPY END)	 as ZONG,--总金额 \r\n");
            strSql.Append("(case when KA_XIAOSHOU1.TPY=1 Then SERDTAIL1.QTY*JINE ELSE SERDTAIL1.QTY*KA_XIAOSHOU1.TPY END)	 as YZONG,--原总金额 \r\n");
            strSql.Append("0 AS ZHE_YY ,--营销折扣 \r\n");
            strSql.Append("0 AS ZHE_BB ,--帮宝折扣 \r\n");
            strSql.Append("0 AS ZHE_RF ,--人防折扣 \r\n");
            strSql.Append("0 AS ZHE_BZ ,--帮助中心盟员折扣 \r\n");
            strSql.Append("0 AS ZHE_MZ ,--门诊医生折扣 \r\n");
            strSql.Append("0+HY_ZHE_FEE1.HY_LIJ	 AS ZHE_HY ,--会员折扣 \r\n");
            strSql.Append("0 AS ZHE_JF ,--积分折扣 \r\n");
            strSql.Append("(case when KA_XIAOSHOU1.TPY=1 Or TPP=1 Then SERDTAIL1.QTY*JINE ELSE SERDTAIL1.QTY*KA_XIAOSHOU1.TPY END)  AS ZJEJ,--实销金额 \r\n");
            strSql.Append("BRAND1.AREA,MEMO,BRAND1.ZBRANCH FROM BRAND1 ");
            strSql.Append("join KA_XIAOSHOU1 on KA_XIAOSHOU1.PARENTID	= BRAND1.INDEXID ");
            strSql.Append("join SERDTAIL1 on SERDTAIL1.BRAND1ID=KA_XIAOSHOU1.INDEXID	");
            strSql.Append(" JOIN CARDTYPE ON CARDTYPE.BRAND1ID = BRAND1.INDEXID	");
            // The filter text is applied to the combined result ZC, so both branches are filtered
            // the same way before ordering by OUTDATE descending.
            strSql.Append("left join HY_ZHE_FEE1 on HY_ZHE_FEE1.PARENTID= BRAND1.INDEXID	 	 WHERE  (UNUSED=0) 	 AND (KA_XIAOSHOU1.ZJQ=0 OR KA_XIAOSHOU1.ZJQ IS NULL)) ZC  where 1=1 " + keywhere + " order by ZC.OUTDATE desc ");

            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht.Add("nullable", false);
            ht.Add("curpage", pageIndex);
            ht.Add("rows", pageSize);
            return DbHelperSQL.QueryForPager(SqlHelper.GetConnectionString(DbName), strSql.ToString(), dt, ht);
        }
    }
}
