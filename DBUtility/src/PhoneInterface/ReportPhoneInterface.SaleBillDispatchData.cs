/*
 * Builds and runs one SQL query that returns a sale bill's dispatch rows, with the column list
 * shaped by the request flags. Optional select columns are collected in Sales and extra fragments
 * in StockSales. The quantity column text comes from DispatchBillVersion. One of two query
 * templates is then chosen by Wh_Keys. The finished text runs against the database named by
 * model.DbName, with model fields bound as named parameters, and the rows come back as a
 * DataTable.
 */
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {

        public override DataTable GetSaleBillDispatchData(GetSaleBillDispatchData model)
        {
            // The result is used twice: it decides whether salesCost is selected, and it is bound
            // as the AccessCar parameter.
            string str = this.AccessCar(model.DbName, "2");
            string Sales = string.Empty;
            string StockSales = string.Empty;
            // Each fragment starts with a comma, so it can be appended to the query's column list.
            // For example, setting ScellClick and HasCostControl yields salesPackQty,
            // salesUnitCoefficient and TaxRateA.
            if (!string.IsNullOrEmpty(model.ScellClick))
            {
                Sales += ",ISNULL(Sales.PackQty,0) AS salesPackQty,ISNULL(Sales.QtyUnit,0) AS salesUnitCoefficient";
            }
            if (!string.IsNullOrEmpty(model.Dis_Cation))
            {
                Sales += ",ISNULL(Sales.LockQty,0) AS salesLockQty,ISNULL(Sales.PackQty,0) AS salesPackQty";
            }
            if (!string.IsNullOrEmpty(model.Distribution_Class))
            {
                Sales += ",ISNULL(Sales.TaxPrice,0) AS TaxPrice";
            }
            if (!string.IsNullOrEmpty(model.HasCostControl))
            {
                Sales += ",ISNULL(Sales.TaxRateA,0) AS TaxRateA";
            }
            // Detail prices need both flags to be non-empty.
            if (!string.IsNullOrEmpty(model.IsShowDetailPrice) && !string.IsNullOrEmpty(model.BillType))
            {
                Sales += ",ISNULL(Sales.Price,0) AS Price,ISNULL(Sales.Total,0) AS Total";
            }
            // The cost column is added only when DirectDelivery matches and AccessCar returned a
            // non-empty value.
            if (model.DirectDelivery == StringResources.GetString(22585))
            {
                if (!string.IsNullOrEmpty(str))
                {
                    Sales += ",ISNULL(Sales.Cost,0) AS salesCost";
                }
            }
            string DisStockCount = " ,ISNULL(Sales.Get_Qty,0) AS Get_Qty ";
            // Both choices use the alias Get_Qty, so the result column name stays the same
            // whichever source is used.
            if (model.DispatchBillVersion == StringResources.GetString(5014762))
            {
                DisStockCount = "  ,Store.StockQty AS Get_Qty ";
            }
            // Each DirectDelivery test is a separate if, so every matching test appends its
            // fragment.
            if (model.ShowStockSales == StringResources.GetString(22588))
            {
                if (model.DirectDelivery == StringResources.GetString(22588))
                {
                    StockSales += StringResources.GetString(5014832);
                }
                if (model.DirectDelivery == StringResources.GetString(114708))
                {
                    StockSales += StringResources.GetString(5014889);
                }
                if (model.DirectDelivery == StringResources.GetString(24680))
                {
                    StockSales += StringResources.GetString(5014946);
                }
                if (model.DirectDelivery == StringResources.GetString(114747))
                {
                    StockSales += StringResources.GetString(5015009);
                }
            }

            #region SQL
            string strSql = string.Empty;
            if (model.Wh_Keys != StringResources.GetString(24413))
            {
                // CarCode is written into the text with single quotes doubled, so O'Neil becomes
                // O''Neil, and null becomes empty. Sales and StockSales fill format slots 0 and 1.
                strSql = string.Format(StringResources.GetString(6328168) + (model.CarCode ?? string.Empty).Replace("'", "''") + StringResources.GetString(6331936) + DisStockCount + StringResources.GetString(5019034), Sales, StockSales);
            }
            else
            {
                strSql = string.Format(StringResources.GetString(6332021) + (model.CarCode ?? string.Empty).Replace("'", "''") + StringResources.GetString(6336881) + DisStockCount + StringResources.GetString(5019034), Sales, StockSales);
            }
            #endregion
            DataTable dr;
            int? count = null;
            // The using block disposes the context after the query, including on the early return.
            using (DbContext db = new DbContext(SystemConfigHelper.ConnectionString, model.DbName))
            {
                // ScellClick is bound with the same resource text on both sides of it. Count is
                // passed as null.
                dr = db.ExecuteDataTable(strSql.ToString(), new
                {
                    model.IsShowDetailPrice,
                    model.BillType,
                    model.Exc_Unit_Keys,
                    ScellClick = StringResources.GetString(139251) + model.ScellClick + StringResources.GetString(139251),
                    model.Wh_Keys,
                    model.Dis_Cation,
                    model.Distribution_Class,
                    model.HasCostControl,
                    AccessCar = str,
                    model.DirectDelivery
                }, null, count, CommandType.Text);
                return dr;
            }
        }

    }
}
