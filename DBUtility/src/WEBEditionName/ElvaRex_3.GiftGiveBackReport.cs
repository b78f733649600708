/*
 * Builds and runs SQL Server queries for one edition: a staff picker list, a gift-sale report set
 * against give-back and exchange-back quantities (as a flat detail list and as a paged summary),
 * package and lottery ticket type lookups, and collection account types. Each method gets a helper
 * from dbbase.getDbhPubs(DBName), fills optional filters into query text and returns the first
 * table of the result. The two report methods share the same three-branch CTE, where each branch
 * tags its rows with a SourceChannel literal that later joins select on. Optional filter values
 * have single quotes doubled before being placed inside quoted literals.
 */
using System;
using System.Data;
using System.Data.SQLite;
using DBUtility.Helper;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns active staff whose code starts with 02 or 06 and either has no dot or is one of
        /// the listed dotted codes. SQL Server's substring with start 0 and length 3 yields only
        /// the first two characters, so '02.05.003' gives '02'. The doubled '%%' in LIKE matches
        /// the same as a single '%'.
        /// </summary>
        public override DataTable GetEmployeeSelectN(string DBName)
        {
            DbHelperSQL dbh = dbbase.getDbhPubs(DBName);
            string sql = "select HStaff_Code ,HStaff_Name from [ALDETRA].[dbo].T_ERPHRStaff where HIsDelete=0 and HIsUsing=1 and " +
                "(( HStaff_Code like '02%%'  and HStaff_Code in(select HStaff_Code from [ALDETRA].[dbo].T_ERPHRStaff where substring(HStaff_Code,0,3)='02' and (charindex('.',HStaff_Code)=0 or HStaff_Code='02.05.003')))" +
                 "or (HStaff_Code like '06%%' and  HStaff_Code in(select HStaff_Code from [ALDETRA].[dbo].T_ERPHRStaff where substring(HStaff_Code,0,3)='06' and (charindex('.',HStaff_Code)=0 or HStaff_Code='06.01.018' or HStaff_Code='06.03.005'))" +
                            "))";
            return dbh.Query(sql).Tables[0];
        }
        public override DataTable GetSaleGiftExchangeGiveBackReportDetails(Query_SaleGiftExchangeGiveBackReport qsg, string DBName)
        {
            // Each fragment starts empty, so when a filter is not set its placeholder drops out of
            // the query and that branch is not narrowed.
            string WhereTempGiftSale = "";
            string WhereTempCarryState2 = "";
            string WhereTempCarryState = "";
            string WhereTempGiveBack = "";

            // The doc-type and link-status condition is added only when both values are present.
            // If only one is set, neither is used. The same condition goes to the gift-sale and
            // give-back fragments.
            if (!string.IsNullOrEmpty(qsg.DocTypeValue) && !string.IsNullOrEmpty(qsg.LinkStatus))
            {
                WhereTempGiftSale = WhereTempGiftSale + " and HDocType='" + qsg.DocTypeValue.Replace("'", "''") + "' and HLinkStatus='" + qsg.LinkStatus.Replace("'", "''") + "'";
                WhereTempGiveBack = WhereTempGiveBack + " and HDocType='" + qsg.DocTypeValue.Replace("'", "''") + "' and HLinkStatus='" + qsg.LinkStatus.Replace("'", "''") + "'";
            }

            if (!string.IsNullOrEmpty(qsg.GiveBackCarryState))
            {
                WhereTempCarryState += " and HTeamCarryState='" + qsg.GiveBackCarryState.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(qsg.GiveBackCarryState2))
            {
                WhereTempCarryState2 += " and HTeamCarryState2='" + qsg.GiveBackCarryState2.Replace("'", "''") + "' ";
            }

            DbHelperSQL dbh = dbbase.getDbhPubs(DBName);
            // The CTE stacks rows from three views under the labels GiftSale, GiveBack and
            // ExchangeBack. Each outer branch joins its own label back to its header table by
            // HBillsCode to pick up customer and dates, then sums HQuantity per bill and delivery
            // fields. The three branches are unioned, so a bill with both a sale and a give-back
            // shows up once per channel.
            string sql = "with FTableALDETRA1 as(select 'GiftSale' SourceChannel, HBillsCode,HQuantity,HDeliveryNumber,HFaHuoShouCi,HFaHuoPiCi,HCreateDate,HDate_Audit,HStatus from  {1}..git_v_saleGift where HIsDelete=0 and HIsUsing=1 and HIsExist=0 {0}" +
                         " union all select 'GiveBack' SourceChannel,HBillsCode,HQuantity,HDeliveryNumber,HFaHuoShouCi,HFaHuoPiCi,HCreateDate,HDate_Audit,HStatus from {1}..git_v_giveBack where HIsDelete=0 and HIsUsing=1 and HIsExist=0  {3}" +
                        " union all select 'ExchangeBack' SourceChannel,HBillsCode,HQuantity,HDeliveryNumber,HFaHuoShouCi,HFaHuoPiCi,HCreateDate,HDate_Audit,HStatus  from {1}..git_v_exchangeBack where   HIsDelete=0 and HIsUsing=1 and HIsExist=0    {2}" +
                   ") select a.SourceChannel,a.HBillsCode,b.HCustomerCode,sum(a.HQuantity) HQuantity,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,HStatus from FTableALDETRA1 a,{1}..GiftSale b " +
                    " where a.HBillsCode=b.HBillsCode and a.SourceChannel='GiftSale' " +
                    " group by a.SourceChannel,a.HBillsCode,b.HCustomerCode,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,HStatus " +

                    " union all select a.SourceChannel,a.HBillsCode,b.HCustomerCode,sum(a.HQuantity) HQuantity,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus from FTableALDETRA1 a,{1}..GiveBack b" +
                    " where a.HBillsCode=b.HBillsCode and a.SourceChannel='GiveBack'" + " group by a.SourceChannel,a.HBillsCode,b.HCustomerCode,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,HStatus" +

                 " union all select a.SourceChannel,a.HBillsCode,b.HCustomerCode,sum(a.HQuantity) HQuantity,b.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus  from  FTableALDETRA1 a,{1}..ExchangeBack b " +
                    " where a.HBillsCode=b.HBillsCode and a.SourceChannel='ExchangeBack' " +
                    " group by a.SourceChannel,a.HBillsCode,b.HCustomerCode,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,HStatus " +

                    " ";
            // Format fills the placeholders by position. {0} is the gift-sale filter, {1} is the
            // first carry-state fragment, {2} is the give-back filter and {3} is the second
            // carry-state fragment. {2} lands after the exchange-back view and {3} after the
            // give-back view.
            sql = string.Format(sql, WhereTempGiftSale, WhereTempCarryState, WhereTempGiveBack, WhereTempCarryState2);
            DataTable dt = dbh.Query(sql).Tables[0];
            return dt;
        }
        /// <summary>
        /// Returns one page of the summary report and writes the total row count to count. The
        /// query text is run twice, once in full to count the rows and once wrapped for paging.
        /// </summary>
        public override DataTable GetSaleGiftExchangeGiveBackReport(Query_SaleGiftExchangeGiveBackReport qsg, int pageSize, int page, ref int count, string DBName)
        {
            string WhereTempGiftSale = "";
            string WhereTempCarryState = "";
            string WhereTempCarryState2 = "";
            string WhereTempGiveBack = "";

            if (!string.IsNullOrEmpty(qsg.DocTypeValue) && !string.IsNullOrEmpty(qsg.LinkStatus))
            {
                WhereTempGiftSale = WhereTempGiftSale + " and HDocType='" + qsg.DocTypeValue.Replace("'", "''") + "' and HLinkStatus='" + qsg.LinkStatus.Replace("'", "''") + "'";
                WhereTempGiveBack = WhereTempGiveBack + " and HDocType='" + qsg.DocTypeValue.Replace("'", "''") + "' and HLinkStatus='" + qsg.LinkStatus.Replace("'", "''") + "'";
            }

            if (!string.IsNullOrEmpty(qsg.GiveBackCarryState))
            {
                // Unlike the detail query, these fragments carry a "b." alias prefix.
                WhereTempCarryState += " and b.HTeamCarryState='" + qsg.GiveBackCarryState.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(qsg.GiveBackCarryState2))
            {
                WhereTempCarryState2 += " and b.HTeamCarryState2='" + qsg.GiveBackCarryState2.Replace("'", "''") + "' ";
            }

            DbHelperSQL dbh = dbbase.getDbhPubs(DBName);
            // Gift-sale rows are the base of the summary, so a bill with no gift-sale row does not
            // appear. Give-back, exchange-back and give-back team data are left-joined per
            // HBillsCode. Missing quantities become 0 and missing carry states become the unknown
            // label. HStatus 1, 2 and 3 map to fixed labels, and any other value maps to the
            // unknown label.
            const string sql = "with FTableALDETRA1 as(select 'GiftSale' SourceChannel, HBillsCode,HQuantity,HDeliveryNumber,HFaHuoShouCi,HFaHuoPiCi,HCreateDate,HDate_Audit,HStatus from  {1}..git_v_saleGift where HIsDelete=0 and HIsUsing=1 and HIsExist=0 {0}" +
               " union all select 'GiveBack' SourceChannel,HBillsCode,HQuantity,HDeliveryNumber,HFaHuoShouCi,HFaHuoPiCi,HCreateDate,HDate_Audit,HStatus from {1}..git_v_giveBack where HIsDelete=0 and HIsUsing=1 and HIsExist=0  {3}" +
              " union all select 'ExchangeBack' SourceChannel,HBillsCode,HQuantity,HDeliveryNumber,HFaHuoShouCi,HFaHuoPiCi,HCreateDate,HDate_Audit,HStatus  from {1}..git_v_exchangeBack where   HIsDelete=0 and HIsUsing=1 and HIsExist=0    {2}" +
                        ") select TempGiftSale.HBillsCode,TempGiftSale.HCustomerCode,TempGiftSale.HCreateDate,TempGiftSale.HDate_Audit,TempGiftSale.HDeliveryNumber,TempGiftSale.HFaHuoShouCi,TempGiftSale.HFaHuoPiCi,case TempGiftSale.HStatus when 1 then '审核中' when 2 then '已审核' when 3 then '已落实' else '未知' end HasCarry" +
                        ",isnull(TempGiftSale.GiftSaleCount,0) HQuantity,isnull(TempGiveBack.GiveBackCount,0) HGiveBackQuantity,isnull(TempExchangeBack.ExchangeBackCount,0) HExchangeBackQuantity" +
                        ",isnull(TempGiveBackTeam.HTeamCarryState,'未知') HGiveBackTeamCarryState,isnull(TempGiveBackTeam.HTeamCarryState2,'未知') HGiveBack2TeamCarryState" +
                        " from(select a.HBillsCode,b.HCustomerCode,sum(a.HQuantity) GiftSaleCount,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus from FTableALDETRA1 a,{1}..GiftSale b" +
                               " where a.HBillsCode=b.HBillsCode and a.SourceChannel='GiftSale' " +
                               " group by a.HBillsCode,b.HCustomerCode,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus) TempGiftSale" +

                        ""+ 
              " left join(select a.HBillsCode,b.HCustomerCode,sum(a.HQuantity) GiveBackCount,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus"+
              " from FTableALDETRA1 a,{1}..GiveBack b where a.HBillsCode=b.HBillsCode and a.SourceChannel='GiveBack'"+
              " group by a.HBillsCode,b.HCustomerCode,a.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus) TempGiveBack"+
              " on TempGiftSale.HBillsCode=TempGiveBack.HBillsCode"+

                      ""+
              " left join(select a.HBillsCode,b.HCustomerCode,sum(a.HQuantity) ExchangeBackCount,b.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus"+
                    " from  FTableALDETRA1 a,{1}..ExchangeBack b where a.HBillsCode=b.HBillsCode and a.SourceChannel='ExchangeBack' " +
                    " group by a.HBillsCode,b.HCustomerCode,b.HDeliveryNumber,a.HFaHuoShouCi,a.HFaHuoPiCi,b.HCreateDate,b.HDate_Audit,a.HStatus) TempExchangeBack" +
                    " on TempGiftSale.HBillsCode=TempExchangeBack.HBillsCode" +

                        ""+
                 " left join(select distinct a.HBillsCode,b.HTeamCarryState,b.HTeamCarryState2"+
                  " from FTableALDETRA1 a,{1}..GiveBackTeam b where a.HBillsCode=b.HBillsCode and a.SourceChannel='GiveBack'" +
                  " ) TempGiveBackTeam" +
                  " on TempGiftSale.HBillsCode=TempGiveBackTeam.HBillsCode" +
              " ";

            // Count is taken by loading every row of the unpaged query and reading Rows.Count, so
            // it reflects the same filters as the page.
            count = dbh.Query(string.Format(sql, WhereTempGiftSale, WhereTempCarryState2, WhereTempGiveBack, WhereTempCarryState)).Tables[0].Rows.Count;
            
            // Numbers rows with rownum and keeps those above pageSize*(page-1) and up to
            // pageSize*page. For example, page 3 with pageSize 20 keeps rows 41 through 60.
            // Placeholders {4} and {5} are page and pageSize. The format arguments for {0} to {3}
            // must stay in the same order as the count query above.
            string Sql_Limit = "select * from (select rownum AutoID,* from( " + sql + " )T_Colunm where rownum <={5}*{4})where AutoID >{5}*({4}-1)";
            string sqlPage = string.Format(Sql_Limit, WhereTempGiftSale, WhereTempCarryState2, WhereTempGiveBack, WhereTempCarryState, page, pageSize);

            DataTable dt = dbbase.getDbhPubs(DBName).Query(sqlPage).Tables[0];
            return dt;
        }

        #region 筐码
        public override DataTable GetPtypeSelect(string DBName)
        {
            DbHelperSQL dbh = dbbase.getDbhPubs(DBName);
            // This text is passed as written with no Format call, so {1} reaches the server
            // unchanged.
            return dbh.Query("select HTypeCode,HTypeName from {1}..T_Base_PackageType where HIsUsing=1 and HIsDelete=0 and HIsExist=0").Tables[0];
        }

        /// <summary>
        /// Pages ticket types by HTypeCode with TOP and NOT IN. The page argument is the number of
        /// leading rows to skip, not a page index. For example, pageSize 10 and page 20 return rows
        /// 21 through 30.
        /// </summary>
        public override DataTable GetBelrator_LotteryTicketType(int pageSize, int page, string ticketType, string DBName)
        {
            DbHelperSQL dbh = dbbase.getDbhPubs(DBName);
            string[] paramsSql = new string[]
            {
                "select top ",
                pageSize.ToString(),
                " HTypeCode,HTypeName,'score' TicketType from v_Web_BelratorLotteryTicketType where HIsDelete=0   and HIsUsing=1 and (1=",
                (ticketType == "score" ? 1 : 0).ToString(),
                ") and HTypeCode not in(select top ",
                page.ToString(),
                " HTypeCode from v_Web_BelratorLotteryTicketType where HIsDelete=0   and HIsUsing=1 and (1=",
                (ticketType == "score" ? 1 : 0).ToString(),
                ") order by HTypeCode) order by HTypeCode"
            };
            DataTable dt0 = dbh.Query(string.Concat(paramsSql)).Tables[0];
            foreach (DataRow drd in dt0.Rows)
            {
                // Commas are trimmed first and spaces after, and each trim touches only the ends.
                // For example, " ,a," becomes " ,a" and then ",a", so a comma behind a space is
                // kept.
                string err = StringHelper.nvlStr(drd["HTypeName"]);
                string temp1 = err.Trim(',');
                drd["HTypeName"] = temp1.Trim(' ');
            }

            return dt0;
        }
        #endregion

        #region 收款账户
        /// <summary>
        /// An empty or null TypeID adds no condition and returns every active, undeleted collection
        /// type. Otherwise the result is limited to the matching HTypeCode.
        /// </summary>
        public override DataTable GetCollectionAccount(string TypeID, string DBName)
        {
            string TypeIDQuery = "";
            DbHelperSQL dbh = dbbase.getDbhPubs(DBName);
            if (!string.IsNullOrEmpty(TypeID))
            {
                TypeIDQuery += " and HTypeCode='" + TypeID.Replace("'", "''") + "'";
            }
            return dbh.Query("SELECT HTypeCode,HTypeName FROM T_Base_CollectionType where HIsUsing=1 and HIsDelete=0 " + TypeIDQuery).Tables[0];
        }
        #endregion
    }
}
