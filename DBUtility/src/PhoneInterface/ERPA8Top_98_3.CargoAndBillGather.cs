/*
 * Builds three warehouse report queries as SQL text and runs them through WebHelper.LoadDataTable:
 * stock per product with purchase totals, inbound bill lines for buyer units, and bill numbers for
 * given storehouses. Each report first turns request fields into SQL fragments, then splices them
 * into a fixed template. These fragments include filters from ConvertModelToSqlPro and TopHelper,
 * comparison clauses, and joins and columns chosen by report type. The first two pass paging
 * values and a product-type flag in a dictionary, together with the request serialized to a
 * JObject. The third quotes its storehouse ids through SafeIdList.
 */
using System.Data;

using Model;
using Model.JsonClass;
using System.Text;
using System;
using System.Collections.Generic;
namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        public override DataTable GetCargoPTypeReport(GetCargoPTypeReportObject back,int pageSize,int pageIndex ,ref string SumQty,ref string SumTotal)
        {
            // For DateType 50 and 60 alike, ReportType 1 filters the company by dc.EnterpriseId
            // and ReportType 2 by dc.DT_Code, both against @EnterpriseId. Any other pair leaves
            // the filter empty. It is used only inside the lg2 purchase subqueries.
            string whereType = "";
            if (back.DateType == "50")
            {
                if (back.ReportType == "1")
                {
                    whereType = @" AND dc.EnterpriseId=@EnterpriseId ";
                }

                if (back.ReportType == "2")
                {
                    whereType = @" AND dc.DT_Code=@EnterpriseId ";
                }
            }
            if (back.DateType == "60")
            {
                if (back.ReportType == "1")
                {
                    whereType = @" AND dc.EnterpriseId=@EnterpriseId ";
                }
                if (back.ReportType == "2")
                {
                    whereType = @" AND dc.DT_Code=@EnterpriseId";
                }
            }

            string jjr = "";
            // Without a start date the report begins one month before today, and the yyyy-MM-dd
            // round trip sets the time to midnight. The request is changed in place, so the
            // default is also in the JSON sent with the query.
            if (string.IsNullOrEmpty(back.BDate))
            {
                back.BDate = FormatDateTime(Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd")));
            }

            string payableAmount = "";
            // The OwnBalance columns are read from dt_yf (nulls as 0) only when a UserID is given;
            // otherwise they are constant zeros. Either way the text fills slot {0}, right after
            // the PType column.
            if (!string.IsNullOrEmpty(back.UserID))
            {
                payableAmount = ",isnull(dt_yf.payableAmount,0.00)as OwnBalance,isnull(dt_yf.payableAmount_test,0.00)as OwnBalance_test ";
            }
            else
            {
                payableAmount = ",0.0000 as OwnBalance,0.0000 as OwnBalance_test ";
            }

            // Each alias/field pair selects a model field to filter on. The result fills {1},
            // which sits directly after the ON condition of the dp join, so it is prefixed with '
            // and ' to extend that join condition.
            string where = TopHelper.ConvertSqlWhere(ConvertModelToSqlPro(back, new string[,]{
                {"dt.","p_Id,"},
                {"daua.","Staff_Id,"},
                {"dpt.","P_TypeId,"},
                {"dc.","EnterpriseId,"}
            }));
            if (!string.IsNullOrEmpty(where))
            {
                jjr = " and " + where;
            }

            back.StockQty = TopHelper.replaceSubStr(back.StockQty);
            back.StockBalance = TopHelper.replaceSubStr(back.StockBalance);
            string HaveStock = "";
            // On-hand stock is Initial_Qty + IN_Qty - OUT_Qty, with nulls read as 0. HaveStock 1
            // keeps rows above zero; 2 keeps rows at exactly zero, for example 10 + 5 - 15; any
            // other value adds no filter.
            if (back.HaveStock == "1")
            {
                HaveStock = @" AND (ISNULL(s.Initial_Qty,0.000)+ISNULL(s.IN_Qty,0.000)-ISNULL(s.OUT_Qty,0.000))>0 ";
            }
            if (back.HaveStock == "2")
            {
                HaveStock = @" AND (ISNULL(s.Initial_Qty,0.000)+ISNULL(s.IN_Qty,0.000)-ISNULL(s.OUT_Qty,0.000))=0 ";
            }
            string Balance = "";
            // Balance becomes the main WHERE clause in {3}: InShop_Id or InDriver_Id is 0, and
            // e.CreateTime falls between @BDate and @EDate. BDate was defaulted above, so this
            // test fails only if FormatDateTime returned an empty string.
            if (!string.IsNullOrEmpty(back.BDate))
            {
                Balance = "where (1=1) and (s.InShop_Id=0 Or s.InDriver_Id=0)  and e.CreateTime between @BDate and @EDate ";
            }




            string WhereStockQty = "";
            if (!string.IsNullOrEmpty(back.StockQty))
            {
                // Each comparison ends in ' and ' because the clause chain in the template closes
                // with '1=1', giving for example 'x > 5 and y < 100 and 1=1'.
                WhereStockQty = TopHelper.CalculateOperator("InKw.total_Qty", back.StockQtyType, back.StockQty) + " and ";
            }

            string WhereStockBalance = "";
            if (!string.IsNullOrEmpty(back.StockBalance))
            {
                WhereStockBalance = TopHelper.CalculateOperator("InKw.total_Je", back.StockBalanceType, back.StockBalance) + " and "; ;
            }

            string sqlWhere = "";
            string sqlSelect = "";
            // ReportType chooses the lg2 join placed in {2} and the matching column list. Both
            // variants sum inbound quantities and amounts per P_Type and ProductId, within the
            // @BDate to @EDate window, for positive InShop_Id and InDriver_Id, plus whereType.
            // Type 2 also joins t_Distribution to name the supplier. Any other ReportType leaves
            // both strings empty.
            if (back.ReportType == "1")
            {
                sqlWhere = "left JOIN \r\nt_Stock_InList il ON il.IN_Id=e.EnterpriseId\r\nLEFT JOIN\r\n( SELECT Sum(IL.Sx_Qty)AS Sx_Qty,Sum(IL.Total_Qty) AS Total_Qty,\r\n Sum( IL.Sx_Je) AS Sx_Je ,Sum(IL.Total_Je) AS Total_Je,lg.P_Type,lg.ProductId\r\n FROM t_Stock_InList IL\r\n    LEFT JOIN t_stock_Inbound lg on lg.IN_Id=IL.IN_Id\r\n WHERE (1=1)   and Lg.CreateTime between @BDate and @EDate and lg.InShop_Id>0 and lg.InDriver_Id>0 " + whereType + "\r\nGroup by lg.P_Type,lg.ProductId)  lg2 on lg.ProductId=il.P_Id";
                sqlSelect = "External.NAME as Supplier_Name,\r\n lg2.Sx_Qty as SumQty,\r\nlg2.Total_Qty as OwnQty,\r\nlg2.Sx_Je as SumAmount,\r\nlg2.Total_Je as OwnAmount, lg.Remark ";
            }
            if (back.ReportType == "2")
            {
                sqlWhere = "left JOIN \r\nt_Stock_InList il2 ON il2.IN_Id=e.EnterpriseId\r\nLEFT JOIN\r\n( SELECT Sum(IL.Sx_Qty)AS Sx_Qty,Sum(IL.Total_Qty) AS Total_Qty,\r\n Sum( IL.Sx_Je) AS Sx_Je ,Sum(IL.Total_Je) AS Total_Je,lg.P_Type,lg.ProductId\r\n FROM t_Stock_InList IL\r\n    LEFT JOIN t_stock_Inbound lg on lg.IN_Id=IL.IN_Id\r\n WHERE (1=1) " + whereType + " and Lg.CreateTime between @BDate and @EDate and lg.InShop_Id>0 and lg.InDriver_Id>0\r\n Group by lg.P_Type,lg.ProductId)  lg2 on lg.ProductId=il2.P_Id\r\nleft join t_Distribution t on il2.P_Id = t.P_Id";
                sqlSelect = "t.NAME as Supplier_Name, lg2.Sx_Qty as SumQty,\r\nlg2.Total_Qty as OwnQty,\r\nlg2.Sx_Je as SumAmount,\r\nlg2.Total_Je as OwnAmount, lg.Remark ";
            }
            string storageWhere = TopHelper.ConvertSqlWhere(ConvertModelToSqlPro(back, new string[,]{
				{"s.","UnitsID,"},
				{"s.","ProductId,"},
				{"s.","P_Type,"},
				{"s.","ProductId,"},
				{"s.","Storehouse_Id,"},
				{"s.","YearMonthDay,"}
			}));
            if (!string.IsNullOrEmpty(storageWhere))
            {
                storageWhere = " and " + storageWhere;
            }
            var sql = @"SELECT
p.ProductName,
p.ProductNumber,
s.Storehouse_Name,
t_dw.structname,  
ISNULL(s.Initial_Qty,0.000) AS Initial_Qty,
ISNULL(s.IN_Qty,0.000) AS IN_Qty,
ISNULL(s.OUT_Qty,0.000) AS OUT_Qty,
( ISNULL(s.Initial_Qty,0.000)+ISNULL(s.IN_Qty,0.000)-ISNULL(s.OUT_Qty,0.000) ) AS Total_Qty,
ISNULL(lg2.Sx_Qty,0)AS Sx_Qty,
ISNULL(lg2.Total_Qty,0) AS Total_Qty,
ISNULL(lg2.Sx_Je,0) AS Sx_Je,
ISNULL(lg2.Total_Je,0) AS Total_Je,
dp.P_TypeName AS PType {0}
FROM t_Storage_Info s 
LEFT JOIN t_Data_Products p on s.ProductId=p.Id 
LEFT JOIN t_Data_P_Type dp on s.P_Type=dp.P_Id {1}
LEFT JOIN (select
e.EnterpriseId,
dc.EnterpriseName,il.P_Id,
il.Sx_Qty,
il.Total_Qty,
il.Sx_Je,
il.Total_Je,lg.Remark
from t_Stock_InList il
left join t_stock_Inbound lg on lg.IN_Id=il.IN_Id {2}) 
as Purchase on Purchase.P_Id=p.Id
left join t_Company dc on dc.unitsid=s.UnitsID
LEFT JOIN t_Office_Storehouse dh ON dh.Id=s.Storehouse_Id
left join (select t_dw.relationunitsid,t_dw.structname,t_dd.deptid from t_Crm_Department t_dd 
left join t_Crm_Positions  t_dw on t_dd.deptid=t_dw.parentid ) 
as t_dw on t_dw.relationunitsid=s.UnitsID
{3}
" + storageWhere + @"
 and p.IsColseProduct=0 " + HaveStock + " " + WhereStockQty + WhereStockBalance + @" 1=1
group by 
p.ProductName,
p.ProductNumber ,
s.Storehouse_Name,
t_dw.structname,  s.Initial_Qty,
s.IN_Qty,
s.OUT_Qty,
lg2.Sx_Qty,
lg2.Total_Qty,
lg2.Sx_Je,
lg2.Total_Je,
dp.P_TypeName,lg2.Supplier_Name,lg2.SumQty,
lg2.OwnQty,
lg2.SumAmount,
lg2.OwnAmount,
lg.Remark
";

            // The first pass fills {0} to {3} with the balance columns, the extra dp join
            // condition, the purchase join and the WHERE clause. sqlSelect is applied in a second
            // FormatBy pass to the already filled text.
            sql = sql.FormatBy(payableAmount, jjr, sqlWhere, Balance);
            var dic = new Dictionary<string, object>();

            dic.Add("IsDataReportProductType", back.IsReportProductType == 0 ? false : true);
            dic.Add("pageIndex", pageIndex);
            dic.Add("pageSize", pageSize);
            // The user id, converted by TopConvert.ToTopUserId, goes to LoadDataTable together
            // with the SQL and the request as a JObject. This method itself binds no value for
            // @BDate, @EDate or @EnterpriseId.
            return WebHelper.LoadDataTable(TopConvert.ToTopUserId(back.UserID), sql.FormatBy(sqlSelect), back.ToJsonString().ToJObject(), Log, dic);
        }



        public override DataTable GetBTypeWaitBillGatherList(GetBTypeWaitBillGatherListModel model)
        {
            var sqlWhere = "";
            var whereTime =  "";
            // Both branches choose lg.CreateTime, so timeType does not change which column the
            // time bounds apply to.
            if (model.timeType == 7)//入库单时间
            {
                whereTime = "lg.CreateTime";
            }
            else //出库单时间
            {
                whereTime = "lg.CreateTime";
            }

            string where = TopHelper.ConvertSqlWhere(ConvertModelToSqlPro(model, new string[,]{
                {"p.","Id,"},
                {"p.","P_TypeId,"},
                {"lg.","Supplier_Id,"},
                {"e.","EnterpriseId,"},
                {"type.","P_TypeName,"},
            }));
            if (!string.IsNullOrEmpty(where))
            {
                sqlWhere += " and " + where;
            }

            // Adds inclusive start and end bounds on whereTime, e.CreateTime between @start and
            // @end, and MendType '0'. The second union branch reuses sqlWhere, so it carries these
            // bounds too.
            sqlWhere += TopHelper.timeWhereCondition(whereTime, ">=", model.start) + TopHelper.timeWhereCondition(whereTime, "<=", model.end) + "   and e.CreateTime between @start and @end and e.MendType='0' ";
            // Balance '1' asks for state 100 and anything else for state below 100. The same
            // Balance is also the value handed to the balance comparison next.
            string BalanceWhere = " and state<100 ";
            if (model.Balance == "1")
            {
                BalanceWhere = " and state=100 ";
            }
            var sqlBalance = "and (1=1) " + Fun.QueryData("sale_token", model.balanceType, "lg2.total_je", model.Balance);
            var sqlQuantity = Fun.QueryData("sale_token", model.quantityType, "lg2.Total_Qty", model.quantity);
            var sqlOwnAmount = Fun.QueryData("sale_token", model.ownamountType, "lg2.Total_je", model.ownamount);

            var sqlProductName = "";
            if (!string.IsNullOrEmpty(model.productName))
            {
                sqlProductName = " and (ProductName = @productName or ProductID = @productId)";
            }
            // The first branch starts with WHERE state=100 and uses named slots. Under UNION ALL,
            // {extend} after PType must add three columns lining up with il.Remark, E.NAME and
            // sortId in the second branch.
            var sql = @"SELECT
				lg.Buyer_Id as UnitsID,
				u.UnitsName,
				lg.CreateTime,
				lg.InList_Id AS Id,
				p.ProductName,
				p.ProductNumber,
				i.Storehouse_Name,
				e.EnterpriseName,
                isnull(lg.Sx_Price,0) AS UnitPrice,
				type.P_TypeName AS PType {extend}
				FROM t_stock_Inbound lg
				LEFT JOIN t_Data_P_Type type ON type.P_Id = lg.P_Type
				LEFT JOIN t_Data_Products p ON lg.ProductId = p.Id
				LEFT JOIN t_Stock_InList il ON lg.InList_Id =il.InList_Id
				LEFT JOIN t_Store_StorageInfo i ON lg.Storehouse_Id = i.Id
				LEFT JOIN t_Corporation e ON lg.Buyer_Id = e.EnterpriseId
                left join t_Units u on lg.Buyer_Id=u.UnitsId
				WHERE state=100 {whereSql}  {whereExtend}  {jsSql} {QuantitySql} {OwnAmountSql} 
				{factoryIdSql}
					order by {sort}
					";

            var cTerm = "";
            if (!string.IsNullOrEmpty(model.factoryId))
            {
                // Builds an OR list over comma-separated product ids, doubling any single quotes.
                // For '7,8' it yields ' and (  lg.ProductId ='7' or  lg.ProductId ='8' )'; an
                // empty item becomes lg.ProductId =''.
                var temp = model.factoryId.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    if (i == temp.Length - 1)
                    {
                        cTerm = cTerm + " lg.ProductId =" + "'" + temp[i].Replace("'", "''") + "'";
                    }
                    else
                    {
                        cTerm = cTerm + " lg.ProductId =" + "'" + temp[i].Replace("'", "''") + "'" + " or ";
                    }
                }
                cTerm = " and ( " + cTerm + " )";
            }
            // The second branch takes inbound lines created after model.end under the same
            // filters. It blanks the storehouse, enterprise and type columns, names the driver
            // from t_CarDriver and sets sortId to 1. The outer query adds UnitsName again and the
            // area name ae_name, matched by unit address.
            var sql4 = @"select u.UnitsName, t.*,tu.ae_name from (" + sql.FormatBy(BalanceWhere, sqlWhere, sqlBalance, sqlQuantity, sqlOwnAmount, sqlProductName, "", "", cTerm) + @" 
            UNION ALL 
			SELECT
				lg.Buyer_Id as UnitsID,
				u.UnitsName,
				lg.CreateTime,
				lg.InList_Id AS Id,
				p.ProductName,
				p.ProductNumber,
				'' AS  Storehouse_Name,
				'' AS  EnterpriseName,
				ISNULL(lg.Sx_Price,0.0000) AS UnitPrice,
				'' AS PType,il.Remark, E.NAME,1 as sortId
				FROM t_stock_Inbound lg
				LEFT JOIN t_Data_P_Type type ON type.P_Id = lg.P_Type
				LEFT JOIN t_Data_Products p ON lg.ProductId = p.Id
				LEFT JOIN t_Stock_InList il ON lg.InList_Id =il.InList_Id
				LEFT JOIN t_CarDriver E ON lg.InDriver_Id = E.Id
                left join t_Units u on lg.Supplier_Id=u.UnitsId
				WHERE 1=1 " + sqlWhere + @" " + TopHelper.timeWhereCondition("lg.CreateTime", ">", model.end) + BalanceWhere + sqlBalance + sqlQuantity + sqlOwnAmount + sqlProductName + cTerm + ") t left join t_Units u on t.UnitsID=u.UnitsId left join t_SmartCity_AreaInfo ai on u.address=ai.ae_code";

            var dic = new Dictionary<string, object>();

            dic.Add("IsDataReportProductType", model.Stype == 0 ? false : true);
            dic.Add("pageIndex", model.pageIndex);
            dic.Add("pageSize", model.pageSize);
            return WebHelper.LoadDataTable(TopConvert.ToTopUserId(model.UserID), sql4, model.ToJsonString().ToJObject(), dic);
        }

        public override DataTable GetBillGatherData(GetBillGatherData model)
        {
            // Six SELECTs over non-amended (MendType '0') outbound and inbound bills, matched
            // through the bill's own storehouse or through t_stock_CostingOutBound. The first
            // three give s_num 0; the last three, limited to IsCheck=0, give 1 when State is 100.
            // UNION drops repeated pairs, so a sellNum can appear once with 0 and once with 1.
            var sql = string.Format(@" SELECT lg.sellNum,0 s_num FROM t_stock_Outbound lg where lg.OutStorehouse_Id in ({0}) and lg.MendType ='0'
 UNION SELECT lg.sellNum, 0 s_num FROM t_stock_Outbound lg INNER JOIN t_stock_CostingOutBound c ON lg.OutList_Id = c.OutBoundId WHERE c.StorehouseId IN  ({0}) and lg.MendType ='0'
 UNION SELECT lg.sellNum,0 s_num FROM t_stock_Inbound lg where  lg.Storehouse_Id in ({0}) and lg.MendType ='0'
 UNION SELECT lg.sellNum, CASE WHEN lg.State = 100 THEN 1 ELSE  0 end FROM t_stock_Outbound lg INNER JOIN t_stock_CostingOutBound c ON lg.OutList_Id = c.OutBoundId  WHERE c.StorehouseId IN ({0}) and lg.MendType ='0' and lg.IsCheck=0
 UNION SELECT lg.sellNum ,CASE WHEN lg.State = 100 THEN 1 ELSE  0 end FROM t_stock_Outbound lg where  lg.OutStorehouse_Id in ({0}) and lg.MendType ='0' and lg.IsCheck=0
 UNION SELECT lg.sellNum, CASE WHEN lg.State = 100 THEN 1 ELSE  0 end FROM t_stock_Inbound lg where  lg.Storehouse_Id in ({0}) and lg.MendType ='0' and lg.IsCheck=0 ", SafeIdList(model.StorageInfosId));

            return WebHelper.LoadDataTable(TopConvert.ToTopUserId(model.UserID), sql.ToString(), model.ToJsonString().ToJObject());
        }

        /// <summary>
        /// Each item keeps only letters, digits, '-', '_' and spaces, is trimmed, and is dropped if
        /// empty; the rest are single-quoted and comma-joined. For ' 12, a'b ,,x;y' it returns
        /// '12','ab','xy'. Null or empty input comes back unchanged.
        /// </summary>
        private static string SafeIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            var sb = new StringBuilder();
            foreach (var part in ids.Split(','))
            {
                var item = new StringBuilder();
                foreach (var ch in part)
                {
                    if (char.IsLetterOrDigit(ch) || ch == '-' || ch == '_' || ch == ' ')
                    {
                        item.Append(ch);
                    }
                }
                var value = item.ToString().Trim();
                if (value.Length == 0)
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(',');
                }
                sb.Append('\'').Append(value).Append('\'');
            }
            return sb.ToString();
        }
    }


}
