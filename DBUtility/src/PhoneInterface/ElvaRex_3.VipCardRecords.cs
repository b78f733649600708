/*
 * Builds and runs reporting queries for a membership-card database and a stock report.
 * GetVipCardConsumption assembles one long T-SQL batch that fills a series of temporary tables,
 * each from a different kind of card bill, all with one shared column layout, and then returns
 * their UNION ALL. An optional card and date filter fragment is built once in C#, appended to
 * every insert's WHERE clause, and its values are bound as named parameters. GetVipCardRecharge
 * builds the same kind of filter fragment and sends it with the same parameter set.
 * GetXNStockAreaReport looks up a database name through one stored procedure, then runs a stock
 * procedure inside a transaction that it either commits or rolls back.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;
using System.Text;
using DBUtility;
using Model.JsonClass;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 通过API执行ERP对象的数据查询方法，对象类(适用于ERPV3.98.3DRAVOZO)
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
       /// <summary>
        /// 取会员卡消费记录
        /// </summary>
        /// <param name="DbName">数据库实例名</param>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate,ref int count,int pageSize,int pageIndex)
        {
            // Handed empty to ExcuteNoQuery.DataSetQuery together with the batch; the method
            // returns whatever that call returns.
            DataTable table = new DataTable();
            // Filter fragment shared by every insert below. It stays empty when no card and no
            // full date range is given, so each WHERE then ends with its fixed join conditions.
            string sqlwhere = "";

            // A null or empty VipCardID adds no card condition, so rows for all cards are
            // returned. The condition has no leading space because the string.Format calls that
            // append it already put a space in front of it.
            if (!string.IsNullOrEmpty(VipCardID))
            {
                sqlwhere = string.Concat(sqlwhere, "And v.VipCardID = @VipCardID");
            }

            // Both dates must be present; if only one is given, no date condition is added at all.
            // With VipCardID and both dates set, the fragment becomes: And v.VipCardID =
            // @VipCardID and d.Billdate >= @BeginDate and d.Billdate < @EndDate.
            if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
            {
                string[] sqlwhereparam = new string[3];
                sqlwhereparam[0] = sqlwhere;
                // Each date clause begins with a space so it joins the card condition, or the
                // empty string, without running words together. EndDate is exclusive, so a bill
                // dated exactly at EndDate is left out.
                sqlwhereparam[1] = " and d.Billdate >= @BeginDate";
                sqlwhereparam[2] = " and d.Billdate < @EndDate";

                // string.Concat over the array joins the three parts with no separator, keeping
                // the card condition first.
                sqlwhere = string.Concat(sqlwhereparam);

            }

            // One batch of statements sent in a single call. Temporary tables created here live
            // for the connection's session, and each one must be created before the final SELECT
            // reads it.
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(" Declare @Vip_Sent as decimal(18, 2)");
            sql.AppendLine(" Declare @Vip_Money as decimal(18, 2)");

            sql.AppendLine(" Declare @Vipss_account1 as nvarchar(32)");

            #region

	      // NOCOUNT is switched on only around table creation, which suppresses the rows-affected
	      // messages for those statements. It is switched off again before each insert, so insert
	      // counts are reported as usual.
	      sql.AppendLine(" Set NoCount ON ");
	      // Shared layout of twenty-one columns, an identity id plus twenty data columns. UNION
	      // ALL matches columns by position, so any change to one combined table's columns or
	      // their order must be made to all of them.
	      sql.AppendLine(" Create Table #TempTable (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128)) ");
	      sql.AppendLine(" Create Table #TempTable2 (id int IDENTITY(1,1), GcIce_state nvarchar(20), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Billtype nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), gcicecaraccount decimal(18, 2), gcicecarprice decimal(18, 2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128)) ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // INSERT ... SELECT fills columns by position, so the AS names in the SELECT
	      // (DaiJinQuan, ShangChengBi and so on) have no effect. The third select item, aliased
	      // Vipaccount, lands in Vip_id, so the card number fills both Vip_id and VipCardID.
	      sql.AppendLine(" Insert Into #TempTable (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, ");
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select ");
	      sql.AppendLine(" 'fr_wsellcard', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      // When Billdate is null, the empty string is inserted. Inserting '' into the datetime
	      // SaleDate column converts it to the datetime base value instead of leaving the column
	      // null.
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(s.Wsticket, '') AS refbillcode, isnull(s.Billtype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      // The same cl.Vipranknum value fills Money1a, Money1b and Money2 for this bill kind.
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS Money2, ");
	      sql.AppendLine(" isnull(d.billkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(v.Vipranknum, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote, '') AS Ssnote ");
	      // Sell-cash rows drive this query. The left join keeps a cash row even when no sell-card
	      // bill matches its Relationbillcode; in that case refbillcode, refbilltype, Shxqstate
	      // and Ssnote fall back to empty strings.
	      sql.AppendLine(" From Vip_wSellCash cl left outer join Vip_wSellCard s ");
	      sql.AppendLine(" on cl.Relationbillcode = s.Billcode ");
	      // The remaining tables are joined in comma style, with their join conditions in the
	      // WHERE clause below. A cash row with no matching card, profile, customer or bill-code
	      // row is dropped.
	      sql.AppendLine(" ,Vip_card v, VipBillcode d, Vipprofile vip, Cust c ");
	      sql.AppendLine(" Where  v.VipCardID  =  d.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.BillCode ");
	      // The filter fragment is appended straight after the fixed conditions, which is why it
	      // must begin with an and-condition. It refers to the aliases v and d, so every query
	      // that receives it needs tables under those two aliases.
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));

	      sql.AppendLine();

	      sql.AppendLine(" Set NoCount ON "); 
	      sql.AppendLine(" Create Table #TempTable3 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();

	      // Pre-order bills. Every join here is inner, so a pre-order line is reported only when
	      // its header, card, bill code, profile and customer rows all exist.
	      sql.AppendLine(" Insert Into #TempTable3 "); 
	      sql.AppendLine(" (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_wpreorder', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(s.Wsticket, '') AS refbillcode, isnull(s.Billtype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS Money2, ");
	      sql.AppendLine(" isnull(d.billkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(v.Vipranknum, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote, '') AS Ssnote FROM Vip_wPreorder s ");
	      sql.AppendLine(" inner join Vip_wPreorder2 cl on cl.Relatedbillcode = s.Billcode ");
	      sql.AppendLine(" inner join Vip_card v on	cl.Vipcardid = v.VipCardID ");
	      // VipBillcode is joined on the card number and then narrowed in the WHERE clause to the
	      // bill code named by the pre-order line. This keeps a card's other bills from
	      // multiplying the rows.
	      sql.AppendLine(" inner join VipBillcode d on d.Vipcardid = v.VipCardID ");
	      sql.AppendLine(" inner join Vipprofile vip on v.Vipprofileid = vip.Rid ");
	      sql.AppendLine(" inner join Cust c on c.Custcode = v.Custcode ");
	      // The first three conditions repeat the inner join conditions above and do not change
	      // the result.
	      sql.AppendLine("  Where cl.Vipcardid = v.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.Relatedbillcode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	    
	      sql.AppendLine();

	      sql.AppendLine(" Set NoCount ON "); 
	      sql.AppendLine(" Create Table #TempTable5 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();

	      // Point adjustments come from two selects joined by UNION ALL, and each select ends with
	      // its own copy of the filter fragment. Both selects must keep the same twenty items in
	      // the same order.
	      sql.AppendLine(" Insert Into #TempTable5 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote)"); 
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_VipPointAdjust', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      // In this first branch, d is the adjustment header, so the filter's d.Billdate compares
	      // against the adjustment date. The detail row's bill code is reported as billcode and
	      // the header's bill code as refbillcode.
	      sql.AppendLine(" isnull(cl.Billcode, '') AS Billcode, isnull(d.Billcode, '') AS refbillcode, '' AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipnum2, 0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum2, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum2, 0) AS Money2, ");
	      sql.AppendLine(" '' AS Note, ");
	      sql.AppendLine(" '' AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(cl.Vipnum1, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" '' AS Shxqstate , ");
	      sql.AppendLine(" isnull(d.Showbillkind, '') AS Ssnote ");
	      // Comma-style joins make all of these inner joins. Each detail line must link to a card,
	      // a profile, a customer, and an adjustment header through Relationbillcode.
	      sql.AppendLine(" From Vip_wVIPPointAdjust2 cl,Vip_wVIPPointAdjust d ,Vip_card v, Vipprofile vip,Cust c ");
	      sql.AppendLine(" Where cl.Vipcardid = v.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and cl.Relationbillcode = d.Billcode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	      sql.AppendLine(" Union All ");
	      // Second branch: here d is the VipBillcode row named by the detail line. The reference
	      // bill type is read from the bill that the adjustment header points to.
	      sql.AppendLine(" Select  'fr_VipPointAdjust', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(d.Relationbillcode, '') AS refbillcode ,isnull(d1.Billtype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipnum2,0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum2,0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum2,0) AS Money2, ");
	      sql.AppendLine(" isnull(d.billkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(cl.Vipnum1, 0)  AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote,'') AS Ssnote ");

	      // s and d1 are outer-joined, but the WHERE condition on d1.VipCardID discards every row
	      // where d1 is missing. Only adjustments whose header points to an existing bill code
	      // with a card are kept.
	      sql.AppendLine(" From Vip_wVIPPointAdjust2 cl left outer join Vip_wVIPPointAdjust s on cl.Relationbillcode=s.Billcode ");
	      sql.AppendLine("  left outer join  VipBillcode d1 on  s.Relationbillcode = d1.Billcode,  Vip_card v, VipBillcode d, Vipprofile vip, Cust c ");
	      sql.AppendLine(" Where  d1.VipCardID = v.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.Billcode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	     
	      sql.AppendLine();
	      
	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable7 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Balance adjustments, limited to detail lines whose Vipfirmcode equals the literal in
	      // the WHERE clause. This copy takes the amounts from the header row d.
	      sql.AppendLine(" Insert Into #TempTable7 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote)");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_VipAdjust2', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(d.Relationbillcode, '') AS refbillcode, isnull(d1.VipBilltype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" 0 AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(d.Recbalance, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(d.Recbalance, 0) AS Money2, ");
	      sql.AppendLine(" '' AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(d.Recbalance, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" '' AS Shxqstate , ");
	      sql.AppendLine(" '' AS Ssnote ");
	      sql.AppendLine(" From Vip_wRecAdjust2 cl,Vip_wRecAdjust d,Vip_card v, Vipprofile vip,Cust c,VipBillcode d1 ");
	      sql.AppendLine(" Where cl.Vipfirmcode = 'WZD' ");
	      sql.AppendLine(" and cl.Vipcardid = v.VipCardID and d.Relationbillcode = d1.Billcode ");
	      sql.AppendLine(" and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and cl.Relationbillcode = d.Billcode ");
	     
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	    
	      sql.AppendLine();
	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable8 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Uses the same tables and join conditions as #TempTable7; only the bill-code equality
	      // is written the other way round. Each matching pair is therefore inserted again, this
	      // time with the amounts taken from the detail row cl instead of the header.
	      sql.AppendLine(" Insert Into #TempTable8 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote)");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_VipAdjust2', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(d.Relationbillcode, '') AS refbillcode, isnull(d1.VipBilltype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" 0 AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Recbalance, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Recbalance, 0) AS Money2, ");
	      sql.AppendLine(" '' AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(cl.Recbalance, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" '' AS Shxqstate , ");
	      sql.AppendLine(" '' AS Ssnote ");
	      sql.AppendLine(" From Vip_wRecAdjust2 cl,Vip_wRecAdjust d,Vip_card v, Vipprofile vip,Cust c,VipBillcode d1 ");
	      sql.AppendLine(" Where cl.Vipfirmcode = 'WZD' ");
	      sql.AppendLine(" and cl.Vipcardid = v.VipCardID and d.Relationbillcode = d1.Billcode ");
	      sql.AppendLine(" and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.Billcode = cl.Relationbillcode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	  
	      sql.AppendLine();
	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable9 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Same select, joins and filter as the second branch of the #TempTable5 union, apart
	      // from the fr_type value 'fr_VipAdjust2'. Each row found there is also inserted here
	      // under that tag.
	      sql.AppendLine(" Insert Into #TempTable9 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote)");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_VipAdjust2', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(d.Relationbillcode, '') AS refbillcode, isnull(d1.VipBilltype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipnum2,0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum2,0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum2,0) AS Money2, ");
	      sql.AppendLine(" isnull(d.billkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(cl.Vipnum1, 0)  AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote,'') AS Ssnote ");

	      sql.AppendLine(" From Vip_wVIPPointAdjust2 cl left outer join Vip_wVIPPointAdjust s on cl.Relationbillcode=s.Billcode ");
	      sql.AppendLine(" left outer join  VipBillcode d1 on  s.Relationbillcode = d1.Billcode, Vip_card v, VipBillcode d, Vipprofile vip, Cust c ");
	      sql.AppendLine(" Where  d1.VipCardID = v.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.Billcode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	      
	      sql.AppendLine();

	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable10 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Same select, joins and filter as #TempTable, apart from the fr_type value. Each
	      // sell-cash row found there is inserted again, tagged 'fr_ADJUST'.
	      sql.AppendLine(" Insert Into #TempTable10 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_ADJUST', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(s.Wsticket, '') AS refbillcode, isnull(s.Billtype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS Money2, ");
	      sql.AppendLine(" isnull(d.billkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(v.Vipranknum, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote, '') AS Ssnote ");
	      sql.AppendLine(" From Vip_wSellCash cl left outer join Vip_wSellCard s on cl.Relationbillcode = s.Billcode ");
	      sql.AppendLine(" ,Vip_card v, VipBillcode d, Vipprofile vip,Cust c ");
	      sql.AppendLine(" Where  v.VipCardID = d.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.BillCode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	     
	      sql.AppendLine();

	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable13 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Rental cash lines. The bill-code row d is matched on cl.Relatedbillcode =
	      // d.Relationbillcode rather than on the bill code itself, and the card comes from
	      // d.vipcardid.
	      sql.AppendLine(" Insert Into #TempTable13 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_rentalcash', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID,  ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(s.ledGerticket, '') AS refbillcode , '' AS refbilltype ,isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS Money2, ");
	      sql.AppendLine(" isnull(d.Showbillkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(v.Vipranknum, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" '' AS Shxqstate ,   '' AS Ssnote ");
	      // d1 is outer-joined, but none of its columns are selected or filtered. It affects the
	      // result only by repeating a rental line when several balance rows share the contract's
	      // RelatedBillcode.
	      sql.AppendLine(" From Vip_wRentalCash2 cl left outer join Vip_wrentalcashcontract s on cl.Relatedbillcode=s.Billcode ");
	      sql.AppendLine(" left outer join  Vip_wRentalCashBalance d1 on  s.RelatedBillcode = d1.Relationbillcode ,Vip_card v,  Vipbillcode d, ");
	      sql.AppendLine(" Vipprofile vip,Cust c ");
	      sql.AppendLine(" Where  d.vipcardid = v.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode ");
	      sql.AppendLine(" and cl.Relatedbillcode = d.Relationbillcode ");
	      sql.AppendLine(string.Format(" {0}", sqlwhere));

	      sql.AppendLine();

	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable14 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Same joins and filter as #TempTable, with the fr_type 'fr_icesellcash'. Note is taken
	      // from d.Showbillkind instead of d.billkind.
	      sql.AppendLine(" Insert Into #TempTable14 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_icesellcash', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(s.Wsticket, '') AS refbillcode, isnull(s.Billtype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS DaiJinQuan, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS ShangChengBi, ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS Money2, ");
	      sql.AppendLine(" isnull(d.Showbillkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(v.Vipranknum, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote, '') AS Ssnote ");
	      sql.AppendLine(" From Vip_wSellCash cl left outer join Vip_wSellCard s on cl.Relationbillcode = s.Billcode ,Vip_card v,  VipBillcode d, Vipprofile vip,Cust c ");
	      sql.AppendLine(" Where  v.VipCardID = d.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.BillCode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	     
	      sql.AppendLine();

	      sql.AppendLine(" Set NoCount ON	 ");
	      // Differs from the shared layout only in naming the two money columns gcicecaraccount
	      // and gcicecarprice. The count, order and types of columns match, so UNION ALL still
	      // lines up; in the final result these values appear under #TempTable's names, Money1a
	      // and Money1b.
	      sql.AppendLine(" Create Table #TempTable15 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), gcicecaraccount decimal(18, 2), gcicecarprice decimal(18, 2), ");
	      sql.AppendLine(" Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      sql.AppendLine(" Insert Into #TempTable15 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, gcicecaraccount , gcicecarprice, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_icesellcash', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(v.VipCardID, '') AS Vipaccount, isnull(v.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(d.Billcode, '') AS Billcode, isnull(s.Wsticket, '') AS refbillcode, isnull(s.Billtype, '') AS refbilltype , isnull(d.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      // Each correlated subquery takes the row with the latest SDate for the product code
	      // linked through Vip_wSellCash4. If the cash line has no Vip_wSellCash4 row or no price
	      // exists, the subquery yields null and isnull turns it into 0.
	      sql.AppendLine(" isnull((Select Top 1 Price From PtypeIceCardPrice Where  Ptypecode = Vip_wSellCash4.Linkcode  Order By SDate Desc), 0) AS gcicecaraccount, ");
          sql.AppendLine(" isnull((Select Top 1 Glproice From PtypeIceCardPrice Where Ptypecode = Vip_wSellCash4.Linkcode  Order By SDate Desc), 0) AS gcicecarprice,  ");
	      sql.AppendLine(" isnull(cl.Vipranknum, 0) AS Money2, ");
	      sql.AppendLine(" isnull(d.Showbillkind, '') AS Note, ");
	      sql.AppendLine(" isnull(d.remark, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" isnull(v.Vipranknum, 0) AS VipBalances, ");
	      sql.AppendLine(" isnull(v.Vipnum0, 0) AS VipPoints, ");
	      sql.AppendLine(" isnull(s.Shxqstate, '') AS Shxqstate , ");
	      sql.AppendLine(" isnull(s.Ssnote, '') AS Ssnote ");
	       // A cash line with several Vip_wSellCash4 rows is inserted once per such row, each time
	       // with that row's price pair.
	       sql.AppendLine(" From Vip_wSellCash cl left outer join Vip_wSellCash4 Vip_wSellCash4 on Vip_wSellCash4.Relationbillcode = cl.Billcode ");
	      sql.AppendLine(" left outer join Vip_wSellCard s on cl.Relationbillcode = s.Billcode ,Vip_card v, VipBillcode d, Vipprofile vip,Cust c ");
	      sql.AppendLine(" Where  v.VipCardID = d.VipCardID and v.Vipprofileid = vip.Rid and c.Custcode = v.Custcode and d.BillCode = cl.BillCode ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	     
	      sql.AppendLine();
	      sql.AppendLine(" Set NoCount ON	 ");
	      sql.AppendLine(" Create Table #TempTable16 (id int IDENTITY(1,1), fr_type nvarchar(32), account nvarchar(32), name nvarchar(128), Vip_id nvarchar(16), VipCardID nvarchar(32), ");
	      sql.AppendLine(" billcode nvarchar(30), Refbillcode nvarchar(30), Refbilltype  nvarchar(30), SaleDate datetime, ");
	      sql.AppendLine(" Source nvarchar(32), Money1a numeric(18,2), Money1b numeric(18,2),  Money2 numeric(18,2), Note nvarchar(128), Memo nvarchar(128), [address] nvarchar(128), VipBalances numeric(18,2), VipPoints numeric(18,2), Shxqstate nvarchar(16), Ssnote nvarchar(128))	 ");
	      sql.AppendLine(" Set NoCount OFF ");
	      sql.AppendLine();
	      // Product sales are summed per bill: the detail rows cl2 are grouped away, and their
	      // SecMoney2 values are added into the three money columns. For example, a sale with
	      // detail amounts 10.00 and 5.50 gives one row with 15.50 in each of the three.
	      sql.AppendLine(" Insert Into #TempTable16 (fr_type, account, name, Vip_id, VipCardID, billcode, Refbillcode, Refbilltype, SaleDate, "); 
	      sql.AppendLine(" Source, Money1a, Money1b, Money2, Note, Memo, [address], VipBalances, VipPoints, Shxqstate, Ssnote) ");
	      sql.AppendLine(" Select "); 
	      sql.AppendLine(" 'fr_PdtySales', isnull(vip.Account, '') AS account, isnull(vip.Name, '') AS name, isnull(s.Vipcardid, '') AS Vipaccount, isnull(s.VipCardID, '') AS VipCardID, ");
	      sql.AppendLine(" isnull(cl.Billcode, '') AS Billcode, isnull(cl.SaleBillNo, '') AS refbillcode, '' AS refbilltype , isnull(cl.Billdate, '') AS salesdate, ");
	      sql.AppendLine(" isnull(v.vipkind, '') AS Source, ");
	      sql.AppendLine(" sum(isnull(cl2.SecMoney2, 0)) AS DaiJinQuan, ");
	      sql.AppendLine(" sum(isnull(cl2.SecMoney2, 0)) AS ShangChengBi, ");
	      sql.AppendLine(" sum(isnull(cl2.SecMoney2, 0)) AS Money2, ");
	      sql.AppendLine(" '' AS Note, ");
	      sql.AppendLine(" isnull(d.Showbillkind, '') AS Memo, ");
	      sql.AppendLine(" isnull(c.Address, '') AS address, ");
	      sql.AppendLine(" 0 AS VipBalances, ");
	      sql.AppendLine(" 0 AS VipPoints, ");
	      sql.AppendLine(" '' AS Shxqstate , ");
	      sql.AppendLine(" '' AS Ssnote ");
	      // Here s is the VIP sales bill, and d is joined on s.Billcode. The filter fragment's
	      // v.VipCardID and d.Billdate therefore still resolve against the same aliases as in the
	      // other queries.
	      sql.AppendLine(" FROM Vip_PdtySales cl INNER JOIN Vip_VipPdtySales s ON s.Billcode = cl.SaleBillNo ");
	      sql.AppendLine(" INNER JOIN Vip_card v ON s.VipCardID = v.VipCardID ");
	      sql.AppendLine(" INNER JOIN VipBillcode d ON d.BillCode = s.Billcode ");
	      sql.AppendLine(" INNER JOIN Vipprofile vip ON v.Vipprofileid = vip.Rid ");
	      sql.AppendLine(" INNER JOIN Cust c ON c.Custcode = v.Custcode ");
	      sql.AppendLine(" INNER JOIN Vip_PdtySales2 cl2 ON cl2.BillCode=cl.BillCode ");
	      // 1=1 gives the fragment, which begins with an and-condition whenever it is not empty,
	      // something to attach to. With an empty fragment, the WHERE stays valid.
	      sql.AppendLine(" Where 1=1 ");
	      sql.AppendLine(string.Format(" {0} ", sqlwhere));
	      // Every non-aggregated expression in the select list is repeated here. Adding a column
	      // to the select above requires adding it to this list too, or SQL Server rejects the
	      // statement.
	      sql.AppendLine(" GROUP BY isnull(vip.Account, ''), isnull(vip.Name, ''), isnull(s.Vipcardid, ''), isnull(s.VipCardID, ''),  isnull(cl.Billcode, ''), isnull(cl.SaleBillNo, ''), isnull(cl.Billdate, ''), ");
	      sql.AppendLine(" isnull(v.vipkind, ''), isnull(d.Showbillkind, ''), isnull(c.Address, '') ");
	     
	      sql.AppendLine();
	      // Final result set: the rows of each temporary table in turn, with column names taken
	      // from #TempTable. There is no ORDER BY, so row order is not fixed, and id restarts at 1
	      // in each table, so it is not unique across the combined rows.
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable3 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable5 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable7 ");
	      sql.AppendLine(" UNION ALL ");	
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable8 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable9 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable10 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable13 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable14 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable15 ");
	      sql.AppendLine(" UNION ALL ");
	      sql.AppendLine(" SELECT * ");
	      sql.AppendLine(" FROM #TempTable16 ");
	    #endregion
	      

            sql.AppendLine();

            // Named values bound to the batch. The card and date entries are supplied every time,
            // with null turned into an empty string, even when the fragment does not reference
            // them; the selcount and paging entries are added alongside.
            Dictionary<string, Object> parame = new Dictionary<string, object>();
            parame.Add("@selcount", true);
            parame.Add("@pageIndex", pageIndex);
            parame.Add("@pageSize", pageSize);
            parame.Add("@VipCardID", VipCardID ?? "");
            parame.Add("@BeginDate", BeginDate ?? "");
            parame.Add("@EndDate", EndDate ?? "");

            // The connection string is resolved from DbName. The whole batch runs in one call, so
            // the temporary tables created above are still present when the final SELECT reads
            // them.
            return ExcuteNoQuery.DataSetQuery(DBConnectionString.GetConnectionString(DbName), sql.ToString(), table, parame);
        }

         /// <summary>
        /// 取会员卡充值记录
        /// </summary>
        /// <param name="DbName">数据库实例名</param>
        public override DataTable GetVipCardRecharge(string DbName, string VipCardID, string LoginId, string BeginDate, string EndDate, ref int count, int pageSize, int pageIndex)
        {
            // Passed to ExcuteNoQuery.DataSetQuery, and the method returns that call's result, as
            // in GetVipCardConsumption.
            DataTable table = new DataTable();

            // Filter built by the same rules as in GetVipCardConsumption, except that the date
            // conditions refer to the alias b instead of d.
            string sqlwhere1 = "";
            string[] sqlwhereparam1;

            if (!string.IsNullOrEmpty(VipCardID))
            {
                sqlwhere1 = string.Concat(sqlwhere1, "And v.VipCardID = @VipCardID");
            }

            // Both dates are required; with only one of them, no date condition is added. EndDate
            // stays exclusive.
            if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
            {
                sqlwhereparam1 = new string[3];
                sqlwhereparam1[0] = sqlwhere1;
                sqlwhereparam1[1] = " and b.Billdate >= @BeginDate";
                sqlwhereparam1[2] = " and b.Billdate < @EndDate";

                sqlwhere1 = string.Concat(sqlwhereparam1);

            }

            StringBuilder sql = new StringBuilder();

            sql.AppendFormat(@"{0}
            ;", sqlwhere1);

            // The same six named values as in GetVipCardConsumption, with null card or date values
            // sent as empty strings.
            Dictionary<string, Object> parame = new Dictionary<string, object>();
            parame.Add("@selcount", true);
            parame.Add("@pageIndex", pageIndex);
            parame.Add("@pageSize", pageSize);
            parame.Add("@VipCardID", VipCardID ?? "");
            parame.Add("@BeginDate", BeginDate ?? "");
            parame.Add("@EndDate", EndDate ?? "");

            return ExcuteNoQuery.DataSetQuery(DBConnectionString.GetConnectionString(DbName), sql.ToString(), table, parame);
        }

    public override DataTable GetXNStockAreaReport(GetPTypeStockQtyObject back)
        {
            // Replaced by the stored procedure's result. If anything throws, the exception
            // propagates and no table is returned.
            DataTable dt = new DataTable();
            // The context is built from the default connection string and the company code. The
            // using block disposes it on every exit path, including a rethrown exception.
            using (DbContext DbConn = new DbContext(DBConnectionString.Default, back.comcode))
            {
                try
                {
                    // Looks up a name for the company through a stored procedure before any
                    // transaction is opened. Its result is passed on to the stock procedure as
                    // chfullname.
                    var chfullname = DbConn.ExecuteSingle<string>("SP_ERP_GETDBNAME", new
                    {
                        comcode = back.comcode
                    }, null, null, null, System.Data.CommandType.StoredProcedure);
                    // The stock procedure runs inside a transaction, which must be started here
                    // because DbConn.Transaction is handed to the next call.
                    DbConn.BeginTransaction();
                    // Only company, login and shop come from the request. The store, product and
                    // expiry filters and the paging values go as empty strings, and ispagination
                    // goes as "1".
                    dt = DapperExtensions.ExecuteDataTable(DbConn, "SP_ERP_GETPTYPESTOCKINFO", new
                    {
                        comcode=back.comcode,
                        loginid=back.loginid,
                        shopcode=back.shopcode,
                        storecode="",
                        ptypecodes="",
                        chfullname=chfullname,
                        expiredatetype="",
                        expiredatevalue="",
                        pagesize="",
                        pageindex="",
                        ispagination="1"
                    }, DbConn.Transaction, null, System.Data.CommandType.StoredProcedure);
                    // Commits and closes once the table has been filled. This line is reached only
                    // when both procedure calls succeeded.
                    DbConn.CommitAndClose();
                }
                catch (Exception)
                {
                    // The check covers failures that happen before BeginTransaction, such as in
                    // the name lookup, when there is no transaction to roll back.
                    if (DbConn.HasActiveTransaction)
                    {
                        DbConn.RollbackTransaction();
                    }
                    // throw; rethrows the same exception and keeps its original stack trace.
                    throw;
                }
            }
            return dt;
        }
    }
}
