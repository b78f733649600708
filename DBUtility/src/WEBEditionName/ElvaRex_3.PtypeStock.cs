/*
 * Builds and runs one large per-product stock report query against the SQL Server database named
 * by DBName. GetPtypeStock turns optional date, customer and employee filters into a quote-escaped
 * " and ..." suffix. It runs a probe query to decide whether ImportStockPFC comes from a second
 * aggregate query or stays " 0 ", and fetches a total into the ref count when paging is on. It
 * then joins a select list, a nested from clause and a paging tail into one statement. DBName
 * supplies the connection string and is also spliced into table names and aliases. GetPtypeById
 * looks up one product by escaped id, and DelPtypeAlarmSetNull deletes every PtypeAlarmSet row.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Model;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// count is only written when pageSize &gt; 0 and the count query returns a row; otherwise
        /// the caller's value is left as it was.
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count
            , string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Each filter that is not empty appends " and p.Column op 'value'" with single quotes
            // doubled, so cusid A'B becomes " and p.CusID='A''B'". The fragment is reused in
            // several subqueries below, so every one of them must expose the alias p with those
            // columns.
            string strWhere = "";

            if (!string.IsNullOrEmpty(StartTime))
            {
                // Both date bounds are inclusive, and the dates are passed as text literals for
                // SQL Server to convert.
                strWhere = strWhere + " and p.BillDate>='"+ StartTime.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere = strWhere + " and p.BillDate<='" + EndTime.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strWhere = strWhere + " and p.CusID='"+ cusid.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strWhere = strWhere + " and p.EmpID='" + empid.Replace("'", "''") + "'";
            }            

            // Roles: strse holds the probe and ImportStockPFC queries, str01 the select list, str1
            // the from clause, str11/str13/str15 the count query and str14 the paging tail.
            StringBuilder strse = new StringBuilder();
            StringBuilder str01 = new StringBuilder();
            StringBuilder str1 = new StringBuilder();
            StringBuilder str11 = new StringBuilder();
            StringBuilder str13 = new StringBuilder();
            StringBuilder str14 = new StringBuilder();
            StringBuilder str15 = new StringBuilder();
            StringBuilder surwhere = new StringBuilder();
            StringBuilder strwhere = new StringBuilder();
            
            // Probe: sums quantity per product over rows with nonzero qty or OStockQty, and keeps
            // only products whose alarm setting ispfc is 1.
            strse.Append("select t1.TypeID  from (select TypeId,sum(p.qty)  qty  from PtypeStock p  where (p.qty<>0 or p.OStockQty<>0)  ");
            strse.Append(" group by p.TypeId ) t1 ");
            strse.AppendFormat(" left join ptypeAlarmSet  at{0} on t1.TypeId= at{0}.TypeId ",DBName);
            strse.AppendFormat(" where isnull(at{0}.ispfc,0)=1 ", DBName);

            // strpfc is spliced as raw SQL into the select list; it stays "" only when the probe
            // scalar is null.
            string strpfc = "";
            // ExecuteScalar gives null when the probe returns no rows; a row whose value is DBNull
            // is not null, so it still enters this branch.
            if (SQLHelper.SqlServerHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName),strse.ToString()) != null)
            {
                // Default used when the aggregate below returns NULL.
                strpfc = " 0 ";

                // strse is cleared and reused for the second query, so the probe text is gone
                // after this point.
                strse.Clear();
                // The outer select reduces a union of price and PFC groups (orders, purchases,
                // deliveries, stock and produce purchases) joined to day figures and export and
                // import price sets to a single MAX of (PDay30+PDay60+PDay90)/3.
                strse.Append("select max(ImportStockPFC)  ImportStockPFC from  ( ");
                strse.Append("select distinct  (( l.PDay30+l.PDay60+l.PDay90 ) / 3) ImportStockPFC  from (     (select  sum(p.qty)  qty,");
                strse.Append("ps.price PurPrice,ps.pfc PurPFC,0 OPurPrice,0 OPurPFC  from PtypeOrder p ");
                strse.Append(" inner join Purchase  ps  on ps.BillNo=p.BillNo  where p.ProcessID=0  and p.BillType=0 ");
                strse.Append(" and p.BillStatus=1  and p.qty<>0  group by  ps.price ,ps.pfc   union all ");
                strse.Append("select  sum(p.qty)  qty,  ps.price PurPrice,ps.pfc PurPFC ,0 OPurPrice,0 OPurPFC from Purchase  ps ");
                strse.Append(" inner join PtypeOrder p  on ps.BillNo=p.BillNo  where ps.PurchaseTypeDesc='Amount'  and ps.PurType=1  and ps.qty<>0  and ps.BillStatus=1 ");
                strse.Append("  group by ps.price,ps.pfc  union all  ");
                strse.Append(" select  sum(d.qty ) qty, d.InPurPrice  PurPrice, d.InPurPFC PurPFC ,0 OPurPrice,0 OPurPFC from DeliveryType d  ");
                strse.Append(" where  d.qty<>0    group by  d.InPurPrice,d.InPurPFC union all  ");
                strse.Append(" select   sum( ps.qty) qty, 0 PurPrice,0 PurPFC,ps.inprice OPurPrice,ps.inPFC OPurPFC  from ptypeStock ps     ");
                strse.Append(" where      (ps.qty<> 0 or ps.OStockQty<>0) and  ps.BillType=1 and ps.ProcessID =0    ");
                strse.Append("  group by inprice,ps.inPFC   union all  select  sum( t.qty) qty,");
                strse.Append(" t.PurPrice,t.PurPFC,0 OPurPrice,0 OPurPFC from    (select p.qty,  Case When ps.PurType=0 THEN ");
                strse.Append(" p.Price Else  0 END  PurPrice,isnull(ps.StockDiscount,0) PurPFC  from PtypeOrder p ");
                strse.Append(" inner join Purchase  ps  on ps.BillNo=p.BillNo  where p.ProcessID=0  ");
                strse.Append(" and p.PtypeOrderProID=1  and p.BillType=3  and   (p.qty<>0 or p.OStockQty<>0)   ");
                strse.Append("  and ps.BillStatus=1    ) t       group by PurPrice,PurPFC      union all  ");
                strse.Append("select   sum( t.qty) qty,   t.PurPrice,t.PurPFC,0 OPurPrice,0 OPurPFC from  ");
                strse.Append(" (select p.qty,  p.Price PurPrice,isnull(ps.StockDiscount,0) PurPFC ,0 OPurPrice,0 OPurPFC from PtypeOrder p ");
                strse.Append(" inner join ProducePurchase  ps  on ps.BillNo=p.BillNo  where p.ProcessID=0  ");
                strse.Append(" and p.PtypeOrderProID=0  and p.BillType=3  and (p.qty<>0 or p.OStockQty<>0)  and ps.BillStatus=1   ");
                strse.Append("   )  t      group by  t.PurPrice,t.PurPFC )   a  ");
                strse.Append(" left join (select distinct d.price,d.RealSDay PDay30,d.RealSDay PDay60,d.RealSDay PDay90  from  ");
                strse.Append(" (select  distinct  p.price,sum(s.qty)  combineqty  from ptypestock s   left join ptypebom p on s.typeid= p.bomid ");
                strse.Append(" where  p.qty is not null   group by p.price ) d         left join  ");
                strse.Append(" (select   picktypeid,sum(qty) pqty2  from ptypebom where bomid in ");
                strse.Append(" ( select typeid  from ptypeAlarmSet  where ispfc=1 ) ");
                strse.Append(" group by picktypeid )  f on f.picktypeid=d.price where     isnull(d.combineqty,0) <>   isnull(f.pqty2,0)   ");
                strse.Append(" )          d  on a.PurPrice=d.price  left join  ( select  h.InPrice  ExportPrice  from  ( select Distinct h.InPrice  ");
                strse.Append(" from   ptTypeStock h where    h.BillType=1 and ProcessID=1  union  select h.outprice InPrice from PtypeStock  h  ");
                strse.Append(" where  h.BillType=0 and h.ProcessID=1  ) h )  g on  a.PurPrice=g.ExportPrice  ");
                strse.Append(" left join ( select InPrice,InPFC from   ( select Distinct InPrice,InPFC from   ptTypeStock h where  ");
                strse.Append(" h.TypeId in (SELECT d1.TypeId FROM dbo.PtypeAlarmSet as d1   where d1.ISPFC=1) and h.BillType=1 and ProcessID=1 ) ");
                strse.Append(" t1  union  select outprice InPrice ,OutPFC as InPFC  from PtypeStock  h  where  h.TypeId in  (  SELECT d1.TypeId ");
                strse.Append(" FROM dbo.PtypeAlarmSet as d1   where d1.ISPFC=1 ) and  h.BillType=0 and h.ProcessID=0  ) k on a.PurPrice =k.InPrice  ");
                strse.Append(" and a.PurPFC=k.InPFC   ) l )  m ");


                // A MAX with no GROUP BY always returns exactly one row, so Rows[0] exists; a NULL
                // result's ToString is "", which keeps " 0 ". The query runs twice, once to test
                // and once to read.
                if (SQLHelper.SqlServerHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), strse.ToString()).Rows[0][0].ToString() != "")
                {
                    strpfc = SQLHelper.SqlServerHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), strse.ToString()).Rows[0][0].ToString();
                }
                
            }

     
            str01.Clear();
            // The column aliases here are what readers of the returned DataTable see; the table
            // aliases must match the sources built in str1.
            str01.Append("select t.ptypeId as ptypeid,p.A1 as pTypeName,p.A2 as Pspec,p.A3 as Unit,p.A6 as pGroup,p.A10 as Exchrate,t.qty,");  
            str01.Append("t.AvgPrice,t.Inventoryamt,t.Outqty,t.LatestInDay,t.LatestOutDay,isnull(t.LatestOutDay,t.LatestInDay) as LatestDate,");
            // Max7Qty here is d.Max7Qty minus the rounded multiple it divides into qty: with
            // Max7Qty 10 and qty 23, round(2.3)=2, giving 10-20 = -10. NULLIF makes the column
            // NULL when Max7Qty is 0 instead of raising a division error.
            str01.Append("t.saleAmt,t.ISexists,d.Max7Qty-round(t.qty/nullif(d.Max7Qty,0),0)*d.Max7Qty as Max7Qty,d.EveryUseQty,");
            str01.Append("d.LogisticsDay,d.LogisticsType,d.SaleTurnover,ps.Day30 as SaleDay30,ps.Sday60,ps.Day90,");
            // refcount counts how many of the 30/60/90-day figures are positive, 0 to 3: Day30 5,
            // Day60 0, Day90 2 gives 2.
            str01.Append("((case when ps.Day30>0 then 1 else 0 end)+(case when ps.Day60>0 then 1 else 0 end)+(case when ps.Day90>0 then 1 else 0 end)) as refcount,");
            str01.Append("ps.isz30 as issday30,ps.isz60 as issday60,ps.isz90 as issday90,");
            str01.Append("d.DevelDay1 as devdaym1,d.DevelDay2 as devdaym2,d.DevelDay3 as devdaym3,");
            str01.Append("d.PurPFC,d.PurPrice,d.ProducePFC,d.ProducePrice,d.Getmode as Getmode,d.Producemode as pmcode,");
            str01.Append("p.ColorID,p.SizeID,isnull(p.MinQty,0) as SafeStockQty,d.importDay,(case when in1.facedate is null then '' ");
            // importTTC is '' when there is no face date, otherwise the day gap from UseFaceDay to
            // facedate when positive, else 0; a facedate 3 days after UseFaceDay gives 3.
            str01.Append("when datediff(day,d.UseFaceDay,in1.facedate)>0 then datediff(day,d.UseFaceDay,in1.facedate) else 0 end) as importTTC,''+s.storehousename as ishouse,");
            // strpfc goes in inside parentheses, so it must be a valid scalar SQL expression such
            // as a number.
            str01.Append("ISNULL(s.storehousename,'')  as storehousename,v.Vname as SourceCUSName1,("+strpfc+") as ImportStockPFC,");
            str01.Append("d.AddDay,p.A8 as BoxPcs,ISNULL(d.SempPrice,0) as SempPrice,ISNULL(d.SempPFC,0) as SempPFC"
                    + ",p.PicID,d.CorpBuyTel as AgentTel,d.CorpBuytype as AgentType,d.CorpBuyName as AgentName,c1.cName as PtypeType"
                    + ",d.BarCode as BarCode,d.QualityGrade as QualityGrade,v.VName as SourceCUSName,pd.TypeID as IsType,t.infnQty,t.outfnQty,t.infnqty-t.outfnqty infnOutfnqty");

            str1.Clear();
            // AvgPrice treats a price equal to the fixed literal as 0. ISNULL covers an empty sum,
            // the zero-sum case falls back to OStockQty times the largest InPrice, and the
            // denominator CASE replaces a zero sum with 1 so the division never divides by zero.
            str1.Append(" from (select p.TypeId as ptypeId,sum(p.qty)as qty,(case isnull(sum(case when ((p.qty>0 and (p.OStockQty=0 or p.OStockQty is null)) or p.qty<0) then (case when p.BillType=1 and p.BillDate>'2018-10-01' then (case when p.fromPtypeorder=1 then (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) end) when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else 0 end),0)=0 then sum(case when (p.qty>0 and (p.OStockQty is not null and p.OStockQty<>0)) then p.OStockQty else 0 end)*max(case when ((p.qty>0 and (p.OStockQty is not null and p.OStockQty<>0)) and (p.OStockQty is not null and p.OStockQty<>0)) then p.InPrice else 0 end) else sum(case when p.qty>0 then (case when p.BillType=1 and p.BillDate>'2018-10-01' then (case when p.fromPtypeorder=1 then (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) end) when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else 0 end))/(case when sum(case when p.qty>0 then (case when p.BillType=1 and p.BillDate>'2018-10-01' then (case when p.fromPtypeorder=1 then (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) end) when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else 0 end)=0 then 1 else sum(case when p.qty>0 then (case when p.BillType=1 and p.BillDate>'2018-10-01' then (case when p.fromPtypeorder=1 then (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) end) when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else 0 end) end) as AvgPrice,"); 
            // Inventoryamt multiplies each row's qty by the same per-row value expression used for
            // AvgPrice, counting only positive rows.
            str1.Append("sum(p.qty*(case when p.qty>0 then (case when p.BillType=1 and p.BillDate>'2018-10-01' then (case when p.fromPtypeorder=1 then (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else (case when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) end) when p.price<>0.00050700044201709 then p.price else 0 end)*(case when p.qty>0 then p.qty else -p.qty end) else 0 end))as Inventoryamt,"); 
            // Outqty sums only negative quantities, so it is zero or negative. Style 23 formats
            // the latest inbound and outbound BillDate as yyyy-mm-dd.
            str1.Append("SUM(case when p.qty<0 then p.qty else 0 end) as Outqty,CONVERT(varchar(100),max(case when p.qty>0 then p.BillDate else null end),23) as LatestInDay,CONVERT(varchar(100),max(case when p.qty<0 then p.BillDate else null end),23) as LatestOutDay,");
            // saleAmt is always 0. ISexists is 1 when any row's TypeID matches the must-stock
            // storehouse row joined as ms, otherwise 0.
            str1.Append("0 as saleAmt,CONVERT(numeric(18,0),max(case when p.TypeID=isnull(ms.TypeID,'') then 1 else 0 end)) as ISexists," );
            // Outbound infnQty sums are negative, so ABS turns them into a positive outfnQty, and
            // infnOutfnqty in the select list is their difference.
            str1.Append(" sum(case when p.qty>0 then p.infnQty else 0 end) as infnQty, ABS(sum(case when p.qty<0 then p.infnQty else 0 end)) as outfnQty ");
            str1.AppendFormat(" from PtypeStock as p left join BillMain{0} ba{0} on p.BillNo= ba{0}.BillNo left join  Ptype{0} pa{0}  on p.TypeId=pa{0}.TypeID ", DBName);
            str1.AppendFormat(" left join ptypeAlarmSet at{0} on p.TypeId=at{0}.TypeId  left join ", DBName);
            // cprice is a qty-weighted CorpbuyPrice. PFC is 100*(purchase value - pay value)/base,
            // where the base is PurPrice for ProcessID 0 and sempPrice otherwise; qty 10, PurPrice
            // 5, PayPrice 4 gives 100*(50-40)/50 = 20, and a zero base gives 0.
            str1.Append("        ( Select   d.ptypeId as ptypeId ,  sum(CorpbuyPrice*qty)/sum(qty)  as cprice,"); 
            str1.Append("          (case when sum(qty*case when d.ProcessID=0 then d.PurPrice else d.sempPrice end )=0 then 0 else 100*(sum(qty*d.PurPrice)-sum(qty*PayPrice))/sum(qty*case when d.ProcessID=0 then d.PurPrice else d.sempPrice end ) end) as PFC ");
            str1.AppendFormat(" From (Select p.TypeId ptypeId,p.ProcessID ProcessID,p.OStockQty qty,case ba{0}.billType when 0 then p.CorpbuyPrice else 0 end as CorpbuyPrice,p.Price as PurPrice,p.sempPrice," , DBName);
            // PayPrice is exchange rate * price * (1+Pfc/100) for bill types 0, 2, 3 and 4, 0 for
            // type 5, and NULL for any other type; rate 1, price 100, Pfc 10 gives 110.
            str1.Append("             case ba.billType when 0 then isnull(ed.exchrate,0)*isnull(p.Price,0)*(1+isnull(p.Pfc,0)/100) when 2 then isnull(ed.exchrate,0)*isnull(p.Price,0)*(1+isnull(p.Pfc,0)/100) when 3 then isnull(ed.exchrate,0)*isnull(p.Price,0)*(1+isnull(p.Pfc,0)/100) when 4 then isnull(ed.exchrate,0)*isnull(p.Price,0)*(1+isnull(p.Pfc,0)/100) when 5 then 0 end as PayPrice ");
            str1.Append("             From ptypestock p  ");
            // UNION ALL needs BillMains to supply the same five columns in the same order as the
            // BillMain{DBName} branch.
            str1.AppendFormat(" left join (select billno,billdate,CurType,CusID,billType from BillMain{0} union all select * from BillMains ) ba on p.BillNo=ba.BillNo    ", DBName);
            // Rates are matched on currency and customer with a rate date on or before the bill
            // date, so every earlier rate matches and can repeat a stock row; only rows with
            // nonzero OStockQty are kept.
            str1.AppendFormat(" left join   ( Select  CurType,CusID ,exchrate,BillDate from Express{0} union all   select * from Exchexs  ) ed  on   ba{0}.CurType=ed.CurType   and ba{0}.CusID=ed.CusID   and ed.BillDate<=ba{0}.BillDate      where     p.OStockQty<> 0  ",DBName);
            str1.Append("         ) d Group BY  d.ptypeId ) as t  on p.TypeId=t.ptypeId");
            // Per product: the largest Max7Qty, everyUseQty as total daily use over the number of
            // counted days rounded to 2 places, and MAX of each planning and price field.
            str1.Append("       left join ( Select   d.ptypeId as ptypeId , max(d.max7Qty) as Max7Qty,round(sum(d.everyqty)/sum(d.DayCount),2) as everyUseQty,  max(d.LogisticsCycle) as LogisticsDay,"); 
            str1.Append("               max(d.LogisticsType) as LogisticsType,max(d.isd) Isd,max(d.DevelDay1) DevelDay1,max(d.DevelDay2 )DevelDay2,max(d.DevelDay3) DevelDay3,"); 
            str1.Append("               max(d.Getmode) Getmode,max(d.Producemode) Producemode ,max(d.SaleTurnover) SaleTurnover,max(d.UseFaceDay) UseFaceDay,max(d.ImportDay) importDay,max(ProducePFC) as ProducePFC,max(ProducePrice) as ProducePrice,");
            str1.Append("               max(d.PurPFC) as PurPFC,max(d.PurPrice) as PurPrice,max(AddDay)AddDay,Sum(d.sempTime) as sempTime,Max(d.SempPrice) as SempPrice,Max(d.SempPFC) as SempPFC ,max(d.BarCode) as BarCode"
                          + ",max(d.QualityGrade) as QualityGrade,max(d.CorpBuytype) as CorpBuytype,max(d.CorpBuyTel) as CorpBuyTel,max(d.CorpBuyName) as CorpBuyName");
            str1.AppendFormat(" From ( Select   d.ptypeId as ptypeId ,max(d.Qty) as Max7Qty,   sum(DayUse.Day2Qty) as everyQty,   count(DayUse.Day2Qty) as DayCount,d.LogisticsCycle,d.LogisticsType,d.isd,("); 
            str1.AppendFormat(" select sum(Day2Qty) From (select (case when {0}<>0 and qty<>0 then round((qty/{0}),0) else 0 end) as Day2Qty ",DBName);
            // CONVERT style 120 cut to 10 characters gives today's date as yyyy-mm-dd, so only
            // count dates up to today are summed; strWhere is applied here as well.
            str1.AppendFormat(" From  PtypeStockCountDay{0} d1 where qty>0 and d1.TypeID=d.ptypeId and AmrtID in (7,9,23,83,177) and d1.CountDate<=CONVERT(VARCHAR(10),GETDATE(),120){1} ) t",DBName,strWhere);
            str1.Append("  ) as DayUse,d.DevelDay1 DevelDay1,d.DevelDay2 DevelDay2,d.DevelDay3 DevelDay3,d.Getmode Getmode,d.Producemode Producemode,"); 
            str1.Append(" d.SaleTurnover,d.UseFaceDay,d.ImportDay ,"); 
            // PurPFC divides by total qty times the qty-averaged CorpbuyPrice*exchrate, and is 0
            // when the average CorpbuyPrice is 0.
            str1.Append(" (Case When sum(CorpbuyPrice*qty)/sum(qty)=0 Then 0 ELSE 100*(sum(qty*PurPrice)-sum(qty*PayPrice))/(sum(qty)*sum(CorpbuyPrice*d.exchrate)/sum(qty))END) PurPFC,"); 
            str1.Append("          sum(qty*PurPrice)/sum(qty) as PurPrice,sum(qty*ProducePrice)/sum(qty) as ProducePrice,(Case When sum(CorpbuyPrice*qty)/sum(qty)=0 Then 0 ELSE 100*(sum(qty*ProducePrice)-sum(qty*PayPrice))/(sum(qty)*sum(CorpbuyPrice*d.exchrate)/sum(qty) ) end ) as ProducePFC,"); 
            str1.Append(" (Case When sum(qty*case when d.ProcessID=0 then d.PurPrice else d.sempPrice end )=0 then 0 else 100*(sum(qty*d.PurPrice)-sum(qty*PayPrice))/sum(qty*case when d.ProcessID=0 then d.PurPrice else d.sempPrice end ) END) as PFC,");
            str1.Append(" d.AddDay,d.SempTime,d.SempPrice,d.SempPFC,d.BarCode,d.QualityGrade,d.CorpBuyType,d.CorpBuyTel,d.CorpBuyName  From (Select p.TypeId ptypeId,p.ProcessID ProcessID,"); 
            str1.AppendFormat("      p.OStockQty qty,case ba{0}.billType when on,th 7 then ed.exchrate end as exchrate,p.CorpbuyPrice,p.PurPrice,isnull(p.Pfc,0) as PFC,p.sempPrice,RealSmaxY as Max7Qty,RealSmEPY as everyqty,isnull(pl.cycle,0) as LogisticsCycle,isnull(pl.typeid,99) as LogisticsType,isnull(pa.isd,0) as isd,", DBName);
            str1.Append(" isnull(pa.CmrtID,0)as cmrtid,isnull(pd.DevelDay1,0) as [developDay1],isnull(pd.DevelDay2,0) as [developDay2],isnull(pd.DevelDay3,0) as [developDay3]"); 
            str1.Append(" ,isnull(pd.UseFaceDay,0) as useFaceDay,0 as saletunover,isnull(pd.getmode,0) as Getmode,isnull(pd.producemode,0) as producemode,");
            // AddDay defaults to 30 whenever EmptyDay is NULL or 0.
            str1.Append("      (case when ISNULL(pa.EmptyDay,0)=0 then 30 else isnull(pa.emptyDay,0) end) AddDay,isnull(pd.importday,0) as importDay,isnull(pd.EmRealEndmTimeAVG,0) as sempTime,isnull(pd.EmRealPriceAVG,0) as SempPrice,isnull(pd.EmPFCAVG,0) as SempPFC"); 
            str1.Append(",isnull(pd.Getmode,0) as Getmode,isnull(pd.Producemode,0) as Producemode,ISNULL(pd.ProduceFPC,0) as ProducePFC,ISNULL(pd.ProduceFPrice,0) as ProducePrice,ISNULL(pd.PurFPC,0) as PurPFC, ISNULL(pd.PurFPrice,0) as PurPrice,pd.RunWaterNo as BarCode,pd.QualityGrade as QualityGrade,pd.CorpBuytype as CorpBuytype,pd.CorpBuyTel as CorpBuyTel,pd.CorpBuyName as CorpBuyName");
            str1.Append("      From ptypestock p ");
            // The inner join to Ptype{DBName} drops stock rows that have no product record before
            // the per-product figures are aggregated.
            str1.AppendFormat(" left join (select billno,billdate,CurType,CusID,billType from BillMain{0} union all select * from BillMains ) ba on p.BillNo=ba.BillNo inner join  Ptype{0} pa  on p.TypeId=pa.TypeID   left join ptypedevelRow pd on pa.TypeID=pd.typeid   ",DBName); 
            str1.AppendFormat(" left join   ( Select  CurType,CusID ,exchrate,BillDate from Express{0} union all   select * from Exchexs  ) ed  on   ba{0}.CurType=ed.CurType   and ba{0}.CusID=ed.CusID   and ed.BillDate<=ba{0}.BillDate ",DBName); 
            // The (8,35) bill-type exclusion also appears in the outer WHERE and in the count
            // query, so a change must be made in all three places.
            str1.AppendFormat(" left join PtypeLogistics{0} pl on p.typeId=pl.typeid where    p.BillType not in (8,35)  {1}      )       d  Group BY  d.ptypeId )      d  on p.TypeId=d.ptypeId   ",DBName,strWhere);
            // A takes the largest StoreKeeper per product from inbound rows with ProcessID 0 that
            // have an in-house id and no out-house id.
            str1.Append("       left join (select c.typeid as ptypeId,max(s.StoreKeeper) as UseFaceDay ");
            str1.AppendFormat(" from ptypestock c inner join storehouse{0}  s on c.inHouseid=s.storehouseid where c.BillType=1 and c.ProcessID=0 AND c.inhouseid <>0 and c.outhouseid=0 {1}  group by c.typeid) as  A  on  p.typeId=A.ptypeId  ",DBName,strWhere);
            // For each product, takes the largest inhouseid and the latest record date among
            // BillType 0/1, ProcessID 0 rows with nonzero OStockQty, then looks up a supplier name
            // in CusFi by that id.
            str1.Append(" left join  ( select  x.Expr1, v.VName,x.Expr2,x.Expr3  from ( select max(inhouseid) as Expr1,typeid as Expr2" 
                        + "  ,max(p.recordDate) as Expr3 from ptypestock p  left join billmain ba on   p.BillNo=ba.BillNo WHERE   OStockQty<>0    AND   BillType IN(0,1) and ProcessID=0  ");
            str1.AppendFormat( " {0}  group by typeid )  x left join   CusFi v on x.Expr1=v.CusID   ) as  SourceCUSName on SourceCUSName.Expr2=p.TypeId  " , strWhere);
            str1.AppendFormat(" left join  PtypeStorehouse{0} ms  on    ms.TypeID=  at{0}.MustStockTypeID  and ms.Storehouseid=p.InStorehouseID ",DBName);
            str1.AppendFormat(" left join storehouse{0} s on s.storehouseid=p.InStorehouseID",DBName);
            // Outer filter: positive rows with no OStockQty, or negative rows, outside the
            // excluded types and from a fixed cutoff date on; strWhere follows before the GROUP
            // BY.
            str1.Append("  where  ((p.qty>0 and (p.OStockQty = 0 OR p.OStockQty IS NULL)) or p.qty<0) and p.BillType not in (8,35) and p.BillDate>='2020-07-16'" );
            str1.Append(strWhere);
            str1.Append(" group by p.TypeId ) as t ");
            // The product master and related tables are joined only after aggregation, so each
            // product appears once in t.
            str1.AppendFormat(" left join Ptype{0} p on t.ptypeId =p.TypeID",DBName);
            str1.AppendFormat(" left join PtypePics{0} as sp on sp.PtypeID = p.TypeID",DBName);
            str1.AppendFormat(" left join ptypeAlarmSet at{0} on p.TypeID=at{0}.TypeId",DBName);
            str1.AppendFormat(" left join ptypedevelRow pd on t.ptypeId=pd.typeid",DBName);
            str1.AppendFormat(" left join cType c1 on c1.cTypeID=p.cTypeID", DBName);
            str1.AppendFormat(" left join Storehouse s on   s.storehouseid = t.ptypeId", DBName);
            str1.AppendFormat(" left join CusFi v on v.CusID = t.ptypeId", DBName);
            str1.AppendFormat(" left join PtypePics pp on pp.PtypeID=t.ptypeId ", DBName);

            // The count runs only when paging is on, since pageSize 0 or less means no page limit.
            if (pageSize > 0)
            {
                str11.Clear();
                str13.Clear();
                str15.Clear();

                // Counts grouped products whose type also has nonzero quantity in ptypeOrder or
                // ptypestock; strWhere is applied in each of the three places, so its p. columns
                // must exist in each.
                str11.AppendFormat(" select count(t.ptypeId) from (select p.TypeId as ptypeId,sum(p.qty) as qty ");
                str11.AppendFormat(" from PtypeStock as p left join BillMain ba on p.BillNo= ba.BillNo join  ");
                str11.AppendFormat(" (select typeid,sum(cqty) as cqty from (select typeid,sum(qty) as cqty from ptypeOrder where qty<>0  {0}  group by typeid    ",strWhere);
                str11.AppendFormat("  union      select typeid,sum(qty) as cqty from ptypestock where qty<>0  {0}  group by typeid ",strWhere);
                str11.AppendFormat("  )  as a group by typeid) p1 on p.typeid=p1.typeid  where ( (p.qty>0 and (p.OStockQty is null or p.OStockQty=0 )) or  p.qty<0  ) and p.BillType not in (8,35) {0} group by p.TypeId ",strWhere);
                str11.AppendFormat(") as t left join Ptype{0} p on t.ptypeId =p.TypeID",DBName);
                str11.AppendFormat(" left join PtypePics{0} as sp on sp.PtypeID=p.TypeID",DBName);
                str11.AppendFormat(" left join ptypeAlarmSet at{0} on p.TypeID=at{0}.TypeId",DBName);
                str11.AppendFormat(" left join ptypedevelRow pd on t.ptypeId=pd.typeid",DBName);
                str11.AppendFormat(" left join Storehouse s on   s.storehouseid = t.ptypeId", DBName);
                str11.AppendFormat(" left join CusFi v on v.CusID = t.ptypeId", DBName);
                str11.AppendFormat(" left join PtypePics pp on pp.PtypeID=t.ptypeId ", DBName);
            
                // where 1=1 lets any added condition start with " and ".
                str13.AppendFormat("  where 1=1  {0} ",surwhere.ToString());

                // str15 gets the full count SQL through Append, and the second call reuses it; a
                // COUNT always yields one row, so Rows[0][0] is then read through Convert.ToInt32.
                if (SQLHelper.SqlServerHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), str15.Append(str11.ToString() + str13.ToString()).ToString()).Rows.Count != 0)
                {
                    count = Convert.ToInt32(SQLHelper.SqlServerHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), str15.ToString()).Rows[0][0]);
                }
            }

            str14.Clear();
            // The placeholders in ss line up with obj: {0} pageSize, {1} the ordering column
            // Payinvdate, {2} page, {3} surwhere.
            string[] ss = new string[8];
            object[] obj = new object[] { pageSize, "Payinvdate", page, surwhere.ToString() };
            ss[0] = " t.* from (select ROW_NUMBER()over(order by ";
            ss[1]="{0}";
            ss[2]=" desc ) rownumber,";
            ss[3]="{1}";
            ss[4]=strwhere.ToString();
            // Once filled in, the bounds select rownumber above pageSize*(page-1) and up to
            // pageSize*page: pageSize 20 with page 3 gives rows 41 to 60, so page is 1-based here.
            ss[5]="  ) t where t.rownumber>{0}*({2}-1) and t.rownumber<={0}*{2} {3} ";
            ss[6]="";
            ss[7]="";
            str14.Append(SqlLocal.getPageStr(ss, 0, 0, "", obj));

            // The order select list, then from clause, then paging tail is required for the
            // statement to parse.
            DataTable dt = SQLHelper.SqlServerHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), 
                str01.ToString()+str1.ToString()+str14.ToString());
            return dt;
        }

        public override DataTable GetPtypeById(string typeId, string DBName) {
            // A null typeId is treated as empty and quotes are doubled before the id is
            // concatenated into the literal.
            string sql = string.Concat("select * from Ptype where TypeID = '", (typeId ?? "").Replace("'", "''"), "'");
            DataTable dt = SQLHelper.SqlServerHelper.ExecuteDataTable(PubConstant.GetConnectionString(DBName), sql);
            return dt;
        }
        public override bool DelPtypeAlarmSetNull(string DBName) {
            string sqlptypeAlarmSet = "delete from PtypeAlarmSet";
            // Deletes every row; returns true only if at least one row was removed, so an already
            // empty table returns false.
            return SQLHelper.SqlServerHelper.ExecuteNonquery(PubConstant.GetConnectionString(DBName), sqlptypeAlarmSet) > 0 ? true : false;
        }
    }
}
