/*
 * Produces an order report for the phone client from three sources joined by UNION ALL. The first
 * joins temporary order products to confirmed orders and returns, the second pre-orders to their
 * details, the third confirmed orders to their details. GetOrderReportOfEType builds condition
 * text, four FOS state fragments and an ORDER BY from the request, then formats them with user,
 * row and marketer values into one SQL text. That text is wrapped once for six sums written to the
 * ref totals. It is wrapped again as a distinct, sorted subquery paged by
 * PageDataHelper.GetPageData. Both calls resolve the connection from AreaCode and bind @UserID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// pageSize and pageIndex are ref but only read, to fill the paging dictionary.
        /// </summary>
        public override DataTable GetOrderReportOfEType(Model.JsonClass.GetOrderReportOfETypeObject back, ref Int32 pageSize, ref Int32 pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            // dateFrom collects several AND conditions, not only dates: the ConfirmTime range, the
            // IsStatus filter and the SaleCode condition.
            String dateFrom = "";
            // The range is added only when both ends are given. Single quotes in each are doubled,
            // and BETWEEN includes both ends.
            if (!String.IsNullOrEmpty(back.OrderDateFrom) && !String.IsNullOrEmpty(back.OrderDateTo))
            {
                dateFrom = dateFrom + " and o.ConfirmTime between '" + back.OrderDateFrom.Replace("'", "''") + "' and '" + back.OrderDateTo.Replace("'", "''") + "'";
            }
            // An IsStatus of "0" in the request adds a filter for status '1'; any other value adds
            // nothing.
            if (back.IsStatus == "0")
            {
                dateFrom = dateFrom + " AND o.IsStatus = '1' ";
            }
            // GetCondition turns FromMarketerCode into condition text on o.SaleCode, which is
            // appended after the status filter.
            dateFrom = dateFrom + this.GetCondition("o.SaleCode", back.FromMarketerCode);
            string OrderStateString = "";
            string ReachStateString = "";
            string UnStateString = "";
            string DeliverDate = "";
            // FOS is called four times with the same AreaCode and ysnum, varying only the column
            // and state names. The results are concatenated into StateString in this order.
            OrderStateString = this.FOS(back.AreaCode, "OrderQty", "OrderState", back.ysnum);
            ReachStateString = this.FOS(back.AreaCode, "ReachQty", "ReachState", back.ysnum);
            UnStateString = this.FOS(back.AreaCode, "UnQty", "UnState", back.ysnum);
            DeliverDate = this.FOS(back.AreaCode, "DeliverDate", "DeliverState", back.ysnum);
            string StateString = OrderStateString + ReachStateString + UnStateString + DeliverDate;
            // The default is confirmTime descending. For example, OrderType "Order" with State "1"
            // gives OrderNumber ascending, and "Preconvert" with State "0" gives BillCode
            // descending. Any other State keeps the default, and d is the alias of the wrapper
            // added below.
            string OrderByString = " order by d.confirmTime Desc";
            if (back.OrderType == "Order")
            {
                if (back.State == "0")
                {
                    OrderByString = " order by d.OrderNumber Desc";
                }
                if (back.State == "1")
                {
                    OrderByString = " order by d.OrderNumber Asc";
                }
            }
            if (back.OrderType == "Preconvert")
            {
                if (back.State == "0")
                {
                    OrderByString = " order by d.BillCode Desc";
                }
                if (back.State == "1")
                {
                    OrderByString = " order by d.BillCode Asc";
                }
            }
            // UNION ALL matches columns by position, not by name, so the three branches must keep
            // their column lists in line. @UserID is the only SQL parameter. The five format
            // arguments are, in order, UserID, RowID, MarketerCode, StateString and dateFrom, each
            // inserted as text wherever its placeholder appears. In the last two branches
            // readTotal is the actual quantity times price when the status or dispose flag is '1',
            // otherwise the ordered quantity times price, rounded to 2 places.
            string sql = String.Format(@"SELECT a.*,a.productname AS NewProName,(SELECT description FROM dbo.[status] WHERE no = a.Isstatus AND (name = 'Return')) orderStateString,
	                (select name from dbo.usersite where areacode=a.areacode and usercode=a.fromMarketerCode) as MarketerName,a.Rowid AS RowIDS,a.StateRemark AS ProType,isnull(o.SaleCode,a.MarketerCode)SaleCode
                ,round((case a.OrderQty - isnull(r.Qty,0) when 0 then 0 else
                    (case CountType when 0 then (case when {3}=1 then OrderQty - isnull(r.Qty,0) else OrderQty - OrderQty/{3}*{3} - isnull(r.Qty,0)- isnull(r.Qty,0)%{3} end)*SaleUnit/PackQty else(case when {3}=1 then OrderQty - isnull(r.Qty,0) else OrderQty - OrderQty/{3}*{3} - isnull(r.Qty,0)- isnull(r.Qty,0)%{3} end)/({3}*1.0)
                    end)
                    + case CountType when 0 then (isnull(r.Qty,0)/{3}*{3}+isnull(r.Qty,0)%{3})*{4}/{3} else 0 end
                    + case CountType when 0 then (case when {3}=1 then isnull(r.Qty,0) else isnull(r.Qty,0)/{3}*{3} end)*SaleUnit/PackQty else isnull(r.Qty,0)/({3}*1.0) end
                end),2) AS ShipQty
                ,case ActualQty - isnull(r.Qty,0) when 0 then 0 else
                    (case CountType when 0 then (case when {3}=1 then ActualQty - isnull(r.Qty,0) else ActualQty - ActualQty/{3}*{3} - isnull(r.Qty,0)- isnull(r.Qty,0)%{3} end)*SaleUnit/PackQty else(case when {3}=1 then ActualQty - isnull(r.Qty,0) else ActualQty - ActualQty/{3}*{3} - isnull(r.Qty,0)- isnull(r.Qty,0)%{3} end)/({3}*1.0) end)
                    + case CountType when 0 then (isnull(r.Qty,0)/{3}*{3}+isnull(r.Qty,0)%{3})*{4}/{3} else 0 end
                    + case CountType when 0 then (case when {3}=1 then isnull(r.Qty,0) else isnull(r.Qty,0)/{3}*{3} end)*SaleUnit/PackQty else isnull(r.Qty,0)/({3}*1.0) end
                end AS ReachQty
                ,case(OrderQty-ActualQty+isnull(r.Qty,0)<0 or ActualQty IS NULL) when 1 then 0 else (case CountType when 0 then (case when {3}=1 then(OrderQty-ActualQty+isnull(r.Qty,0)) else(OrderQty-ActualQty+isnull(r.Qty,0)-((OrderQty-ActualQty+isnull(r.Qty,0))/{3})*{3})end)*SaleUnit/PackQty else((OrderQty-ActualQty+isnull(r.Qty,0)-(((OrderQty-ActualQty+isnull(r.Qty,0))/{3})*{3}))/({3}*1.0))end)end AS UnQty,
                '0' AS IsLarge
                FROM FRONT.dbo.temporderproduct a
                INNER JOIN [dbo].[customer] customer ON customer.Customerid=a.CustomerID AND customer.Areacode=a.Areacode
                INNER JOIN [Order] o ON a.OrderNumber=o.OrderNumber and a.AreaCode=o.AreaCode and a.Productcode=o.Productcode and o.BillCode is null
                LEFT JOIN returndetail r ON r.productcode=o.productcode AND r.areacode=o.areacode and r.OrderNumber=o.OrderNumber and r.ReferNumber=o.OrderNumber AND r.IsStatus='1' AND r.OItem = o.oitem 
                and r.ReturnNumber IN (SELECT ReturnNumber FROM [return] WHERE [return].isstatus = '1' AND [return].OrderNumber = o.OrderNumber AND [return].ReferNumber = o.OrderNumber) and r.IsStatus='1'
                WHERE o.IsStatus = '1' AND a.IsParent is null AND a.rowid = @UserID {1} AND customer.cgrouppcode IN ({2})
                UNION ALL
                SELECT columnKey=case when pd.BillStatus='1' and pd.InvoiceStatus='1' then 
                convert(nvarchar(4000), ROW_NUMBER() OVER(ORDER BY p.Createdate desc))+'' order by isnull((case when pd.BillStatus='1' and pd.InvoiceStatus='1' and pd.AssistCode<>'' then pd.AssistCode else convert(nvarchar(4000), ROW_NUMBER() OVER(ORDER BY p.Createdate desc))+'' end),1) desc,1 asc
                else convert(nvarchar(4000), ROW_NUMBER() OVER(ORDER BY p.Createdate desc))+'' end,oid=Ro.name,row_number() over(order by p.Createdate desc)OrderCode,
                customer.PCustomerid AS CustomerID 
                ,Customer.PCustomerID AS ParentCCID
                ,Site.Name AS AreaName
                ,customer.cgrouppcode,customer.name as cname,round(pd.ActualQty,2) ActualQty,round(pd.Qty,2) as Qty,pd.ReferQty,pd.ReferFreeQty,isnull(pd.ActualFreeQty,pd.SendFreeQty) SendFreeQty,pd.SendQty,pd.FreeQty,pd.Demo,pd.IsStatus,pd.BillStatus,pd.IsDispose,pd.AreaCode,pd.OrderNumber,pd.Lcode
                ,pd.Productcode,pd.BillCode,pd.OrderNumber AS BS,round(pd.BillPrice,2)BillPrice,o.BillCode,pd.ProductName as NewProName,pd.Specif as NewSpecif,pd.statecode as StateCode,pd.StateRemark,pd.IsPresent AS NewPresent,pd.RowID as RowIDS,'' as ProType,o.SaleCode as MarketerCode,
                CASE  o.IsDispose when '1' then 
                round(pd.ActualQty*pd.BillPrice,2)
                else round(pd.Qty*pd.BillPrice,2) END readTotal,
                round(pd.BillPrice*pd.Qty,2) BillTotalSum,pd.AssistCode,pd.isaudit as IsLarge
                FROM dbo.preorder o
                INNER JOIN dbo.preorderdetail pd on o.bill_sub = pd.bill_sub AND pd.IsStatus = '1' AND o.BillCode = pd.BillCode and o.AreaCode=pd.AreaCode
                LEFT JOIN dbo.customer customer ON customer.Customerid=o.CustomerID AND customer.Areacode=o.Areacode 
                LEFT JOIN dbo.product p ON p.ProductCode = pd.ProductCode and p.AreaCode = pd.AreaCode AND p.IsStatus = '1'
                LEFT JOIN dbo.role Ro ON Ro.IsStatus = '1' AND Ro.Rowid = p.AdoptRole
                LEFT JOIN dbo.status s ON s.name = 'Return' AND s.no = o.IsStatus
                INNER JOIN dbo.usersite Site ON Site.AreaCode = o.AreaCode AND Site.UserCode = o.UserCode AND Site.Rowid = @UserID
                {2}
                UNION ALL
                SELECT convert(nvarchar(4000), '')columnKey,Ro.name AS oid,row_number() over(order by d.Oitem)OrderCode,
                customer.PCustomerid AS CustomerID
                ,Customer.PCustomerID AS ParentCCID
                ,Site.Name AS AreaName
                ,customer.cgrouppcode,customer.name as cname,round(d.ActualQty,2) ActualQty,round(d.Qty,2) as Qty,d.ReferQty,d.ReferFreeQty,isnull(d.ActualFreeQty,d.SendFreeQty) SendFreeQty,d.SendQty,d.FreeQty,d.Demo,d.IsStatus,d.InvoiceStatus,d.InvoiceStatus AS IsDispose,d.AreaCode,d.OrderNumber,d.Lcode,
                d.Productcode,d.InvoicesCode as BillCode,d.OrderNumber AS BS,round(d.InvoicesPrice,2)BillPrice,o.InvoicesCode AS BillCode,d.ProductName as NewProName,d.Specif as NewSpecif,d.StateCode as StateCode,d.StateRemark,d.IsPresent as NewPresent,d.RowID as RowIDS,'1' as ProType,o.SaleCode as MarketerCode,
                CASE  o.IsStatus when '1' then 
                round(d.ActualQty*d.InvoicesPrice,2)
                else round(d.Qty*d.InvoicesPrice,2) END readTotal,
                round(d.InvoicesPrice*d.Qty,2) BillTotalSum,d.AssistCode,'0' as IsLarge
                FROM dbo.[Order] o
                INNER JOIN dbo.orderdetail d ON d.OrderNumber = o.OrderNumber and o.AreaCode=d.AreaCode and d.Productcode=o.productcode AND d.IsStatus = '1'
                LEFT JOIN dbo.customer customer ON customer.Customerid=o.CustomerID AND customer.Areacode=o.Areacode 
                LEFT JOIN dbo.product p ON p.ProductCode = d.ProductCode and p.AreaCode = d.AreaCode AND p.IsStatus = '1'
                LEFT JOIN dbo.role Ro ON Ro.IsStatus = '1' AND Ro.Rowid = p.AdoptRole
                LEFT JOIN dbo.usersite Site ON Site.AreaCode = o.AreaCode AND Site.UserCode = o.SaleCode AND Site.Rowid = @UserID
                WHERE o.IsStatus = '1' {2}", 
                back.UserID, back.RowID, back.MarketerCode, StateString, dateFrom);
            // The sums run over the whole union, wrapped as sumt, and ISNULL turns an empty union
            // into zeros. The unreached figures are differences: a row with Qty 10 and ActualQty 7
            // adds 3 to SumUnQty, and SumUnTotal is BillTotalSum minus readTotal.
            string SumSql = String.Format(@"select isnull(sum(Qty),0) SumOrderQty,isnull(sum(ActualQty),0) SumReachQty,isnull(sum(Qty-ActualQty),0) SumUnQty,isnull(sum(BillTotalSum),0) SumOrderTotal,isnull(sum(readTotal),0) SumReachTotal,isnull(sum(BillTotalSum-readTotal),0) SumUnTotal from (");
            // Formatting with no arguments returns the text unchanged, since it holds no braces.
            string PageSql = String.Format(@"select distinct * from (");
            SumSql = SumSql + sql + ") sumt";
            // The totals start as "0" so every ref string is set before the query runs.
            SumOrderQty = "0";
            SumReachQty = "0";
            SumUnQty = "0";
            SumOrderTotal = "0";
            SumReachTotal = "0";
            SumUnTotal = "0";
            // Each call builds its own SettingConfigFile to get the connection for AreaCode, and
            // @UserID is bound as a parameter, not spliced into the text.
            DataTable s = DBUtility.PageDataHelper.GetDataTable(new SettingConfigFile().GetConfigString(back.AreaCode), SumSql, new PageDataParams { new SqlParameter("@UserID", back.UserID) });
            // An aggregate without GROUP BY returns one row, so this normally holds. The six
            // values are copied as text.
            if (s.Rows.Count > 0)
            {
                SumOrderQty = s.Rows[0]["SumOrderQty"].ToString();
                SumReachQty = s.Rows[0]["SumReachQty"].ToString();
                SumUnQty = s.Rows[0]["SumUnQty"].ToString();
                SumOrderTotal = s.Rows[0]["SumOrderTotal"].ToString();
                SumReachTotal = s.Rows[0]["SumReachTotal"].ToString();
                SumUnTotal = s.Rows[0]["SumUnTotal"].ToString();
            }
            // DISTINCT drops duplicate union rows before sorting by alias d, so OrderByString's
            // column must be in the union's output.
            PageSql = PageSql + sql + ") d" + OrderByString;
            Dictionary<string, object> pdps = new Dictionary<string, object>();
            // The paging dictionary carries @Flag set to true plus the caller's pageIndex and
            // pageSize.
            pdps.Add("@Flag", true);
            pdps.Add("@pageIndex", pageIndex);
            pdps.Add("@pageSize", pageSize);
            // A new PageDataParams with a new @UserID parameter is built here, separate from the
            // one used for the totals query.
            return DBUtility.PageDataHelper.GetPageData(new SettingConfigFile().GetConfigString(back.AreaCode), PageSql, new PageDataParams { new SqlParameter("@UserID", back.UserID) }, pdps);
        }
    }
}
