/*
 * Queries a page of product stock rows, together with a row count and quantity and value totals,
 * for a database chosen by DbName. A single FROM/JOIN/WHERE clause is built once in temp and
 * shared by two queries. The first query aggregates it to fill count, SumQty and SumTotal. The
 * second selects the detail columns and appends the sort order. That detail query, the DataTable
 * already filled by the first query and the paging values are then handed to
 * DbHelperSQLP.QueryForTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZero, ref int count,
            int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string STypeIds = "", KTypeIds = "", OrderBy = "";
            // SortID values "1" to "6" pick ProductNO, Qty or Total, with the odd values sorting
            // descending; any other value, null included, falls back to ProductID.
            if (SortID == "1")
            {
                OrderBy = " Order By ProductNO Desc ";
            }
            else if (SortID == "2")
            {
                OrderBy = " Order By ProductNO ";
            }
            else if (SortID == "3")
            {
                OrderBy = " Order By Qty Desc ";
            }
            else if (SortID == "4")
            {
                OrderBy = " Order By Qty";
            }
            else if (SortID == "5")
            {
                OrderBy = " Order By Total Desc";
            }
            else if (SortID == "6")
            {
                OrderBy = " Order By Total ";
            }
            else
            {
                OrderBy = " Order By ProductID ";
            }
            // A KTypeID_ that is not numeric parses to 0, as does "0". The stock filters below
            // then read "OR 0=0" and admit every location. A value of 5 gives "OR 5=0", so only
            // locations in KTypeIds pass.
            int kTypeId;
            int.TryParse(KTypeID_, out kTypeId);
            string ProductTypeIds = "";
            // A non-empty but non-numeric PTypeID_ parses to 0 and becomes the condition
            // ProductTypeID=0.
            if (PTypeID_ != "")
            {
                int pTypeId;
                int.TryParse(PTypeID_, out pTypeId);
                ProductTypeIds = " And p.ProductTypeID=" + pTypeId + " ";
            }
            // Both ID lists are pasted verbatim into the IN (...) lists of the shared clause.
            STypeIds = GetChildId(DbName, "ProductTypeParent", "0", UserId);
            KTypeIds = GetChildId(DbName, "ShareStock", "0", UserId);
            string FilterZero = string.Empty;
            if (NotZero == 0)
            {
                FilterZero = "And Qty > 0"; //过滤库存数量为0的商品
            }

            string strSqlText = "";

            StringBuilder temp = new StringBuilder();
            // temp holds no SELECT or ORDER BY, so the count query and the detail query filter
            // exactly the same rows.
            temp.Append(" FROM dbo.EditionProduct p INNER JOIN dbo.PB_ProductType pt on p.ProductTypeID=pt.ProductTypeID AND pt.ProductTypeID IN (" + STypeIds + ") ");
            // Stock comes from ShareStockQtyNoBatch plus ProductSaleDel rows with SNOut=0, summed
            // per product and location. A product held at two locations therefore yields two rows.
            temp.Append(" LEFT JOIN (SELECT ProductId,KTypeID,SUM(Qty) Qty FROM (SELECT ProductId,ps.KTypeID,ps.Qty FROM dbo.ShareStockQtyNoBatch ps WHERE (ps.KTypeID IN (" + KTypeIds);
            temp.Append(") OR " + kTypeId + "=0) ");
            temp.Append(" UNION ALL ");
            temp.Append(" SELECT ProductId,pd.KTypeID,pd.Qty FROM dbo.ProductSaleDel pd ");
            temp.Append(string.Concat(new string[] { " WHERE pd.SNOut=0 AND (pd.KTypeID IN (", KTypeIds, ") OR ", kTypeId.ToString(), "=0) " }));
            temp.Append(" ) sh GROUP BY ProductId,KTypeID ");
            temp.Append(" ) s on p.ProductID=s.ProductId ");
            temp.Append(" LEFT JOIN dbo.SpareKType k on s.KTypeID=k.ID ");
            // ExpectedDate is the latest DispatchDate of receipts with the fixed code type, taken
            // per product.
            temp.Append(" LEFT JOIN (SELECT ss.ProductId,MAX(ss.DispatchDate) ExpectedDate FROM dbo.SheetDispatchReceipt ss WHERE ss.CodeType = 'CK07' AND (ss.KTypeID IN (" + KTypeIds + ") ");
            temp.Append(" OR " + kTypeId + "=0) GROUP BY ss.ProductId ");
            temp.Append(" ) tt on tt.ProductId=p.ProductID ");
            temp.Append(" LEFT JOIN dbo.EditionTblUser tu on p.EmployeeID=tu.UserID ");
            // SaleQty totals every ProductSaleDel row for the product in the allowed locations,
            // regardless of SNOut.
            temp.Append(" LEFT JOIN (SELECT ProductId,SUM(Qty) SaleQty FROM dbo.ProductSaleDel WHERE (KTypeID IN (" + KTypeIds + ") ");
            temp.Append(" OR " + kTypeId + "=0) GROUP BY ProductId ");
            temp.Append(" ) sd on sd.ProductId=p.ProductID ");
            temp.Append(" WHERE 1=1 " + ProductTypeIds + FilterZero);
            // COUNT(*) counts product-location rows, not distinct products.
            strSql.Append("SELECT COUNT(*) CountTaken,SUM(s.Qty) Qty");
            strSql.Append(",SUM(p.SalesPrice * s.Qty) Total ");
            strSqlText = strSql.ToString() + temp.ToString();
            dt = DbHelperSQLP.Query(new SQLString().ConnSql(DbName), strSqlText, dt);
            count = 0;
            SumQty = "0";
            SumTotal = "0";
            // When no rows match, the SUMs come back NULL and ToString() yields "", which the
            // checks turn into "0".
            if (dt.Rows.Count > 0)
            {
                count = Convert.ToInt32(dt.Rows[0]["CountTaken"].ToString());
                SumQty = string.IsNullOrEmpty(dt.Rows[0]["Qty"].ToString()) ? "0" : dt.Rows[0]["Qty"].ToString();
                SumTotal = string.IsNullOrEmpty(dt.Rows[0]["Total"].ToString()) ? "0" : dt.Rows[0]["Total"].ToString();
            }
            strSql = new StringBuilder();
            strSql.Append("SELECT p.ProductID,p.ProductNO,p.ProductFullName ProductName");
            strSql.Append(",s.Qty,p.SalesPrice");
            strSql.Append(",(p.SalesPrice * s.Qty) Total");
            strSql.Append(",0 OriginalDays");
            strSql.Append(",k.KTypeName KTypeName");
            strSql.Append(",tu.UserName");
            strSql.Append(",p.Stock LowStock");
            strSql.Append(",p.Pricing HighStock");
            strSql.Append(",tt.ExpectedDate");
            strSql.Append(",ISNULL(sd.SaleQty,0) SaleQty");
            strSql.Append(",pt.ProductTypeName ");
            // The ORDER BY is appended only here, because the aggregate query cannot carry it.
            strSqlText = strSql.ToString() + temp.ToString() + OrderBy;
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            keyValues.Add("NOTBASE", false);
            keyValues.Add("@pageIndex", pageIndex);
            keyValues.Add("@PageSize", pageSize);
            return DbHelperSQLP.QueryForTable(new SQLString().ConnSql(DbName), strSqlText, dt, keyValues);
        }
    }
}
