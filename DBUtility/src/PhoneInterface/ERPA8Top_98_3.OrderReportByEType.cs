/*
 * Produces an order report keyed by barcode from a SQL Server database chosen by CompanyCode.
 * GetOrderReportOfEType joins a report subquery to a filtered CWMOL_Base selection on QBarCode. It
 * runs the join once wrapped in SUMs to fill the six ref totals, and again as a sorted, paged
 * fetch. CreateReportParameters builds the three parameters the joined query projects and is
 * called once per query.
 */
using System;
namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetOrderReportOfEType(Model.JsonClass.GetOrderReportOfETypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            string selectSql = "select code as QBarCode,name as QBarName,cus_name as CustomUnit,isnull(quantity,'0') as OrderQty from CWMOL_Base where 1=1";
            // The date range applies only when both ends are given, so a single date is ignored.
            if (!string.IsNullOrEmpty(back.BeginDate) && !string.IsNullOrEmpty(back.EndDate))
            {
                string[] store = new string[] { selectSql, " and OrderDate>='", back.BeginDate.Replace("'", "''"), "' and OrderDate<='", back.EndDate.Replace("'", "''"), "'" };
                selectSql = string.Concat(store);
            }
            // Status "0" excludes the OrderType values purreceive, arrange and purback, and any
            // other Status keeps all types.
            if (back.Status == "0")
            {
                selectSql += " and OrderType not in ('purreceive','arrange','purback')";
            }
            selectSql += this.GetControlIuputSql(" and code=", back.QBarCode);
            selectSql += this.GetControlIuputSql(" and UnitId2=", back.QInPersonID);
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            str3 = this.GetReportDataSql(back.CompanyCode, "count(distinct OrderCode)", "0", back.UserID);
            str4 = this.GetReportDataSql(back.CompanyCode, "count(distinct OrderCode)", "OrderStatus", back.UserID);
            str5 = this.GetReportDataSql(back.CompanyCode, "sum(isnull(StorageStallCount,0))", "0", back.UserID);
            str6 = this.GetReportDataSql(back.CompanyCode, "count(distinct OrderCode)", "0", back.UserID);
            str7 = this.GetReportDataSql(back.CompanyCode, "count(distinct OrderCode)", "OrderStatus", back.UserID);
            // The five report fragments are concatenated in this order to form the left side of
            // the join.
            string[] strArray3 = new string[] { str3, str4, str5, str6, str7 };
            string reportSql = string.Concat(strArray3);
            // This is the default order. SortField OrderQty or OrderTotal with SortType 0 or 1
            // switches to ascending or descending, and other SortType values keep the default.
            string orderBy = "OrderDate desc";
            if (back.SortField == "OrderQty")
            {
                if (back.SortType == "0")
                {
                    orderBy = "OrderQty asc";
                }
                if (back.SortType == "1")
                {
                    orderBy = "OrderQty desc";
                }
            }
            if (back.SortField == "OrderTotal")
            {
                if (back.SortType == "0")
                {
                    orderBy = "OrderTotal asc";
                }
                if (back.SortType == "1")
                {
                    orderBy = "OrderTotal desc";
                }
            }
            // @ETypeID, @OType and @StoreID are projected as constant columns on every row, so
            // both queries must be given the parameters.
            string format = "select @ETypeID as ETypeID,@OType as OType,@StoreID as StoreID,aa.* from ({0}) as aa inner join ({1}) as bb on aa.QBarCode=bb.QBarCode";
            object[] args = new object[] { reportSql, selectSql };
            string innerSql = string.Format(format, args);
            // The doubled braces leave {0}, {1} and {2} in the templates after this Format with no
            // arguments, to be filled below.
            string commandText = string.Format("select {{1}} from ({{0}}) as t", new object[0]);
            string pageSql = string.Format("select {{1}} from ({{0}}) as t order by {{2}}", new object[0]);
            commandText = string.Format(commandText, innerSql, "sum(isnull(OrderQty,0)) as SumOrderQty,sum(isnull(ReachQty,0)) as SumReachQty,sum(isnull(UnQty,0)) as SumUnQty,sum(isnull(OrderTotal,0)) as SumOrderTotal,sum(isnull(ReachTotal,0)) as SumReachTotal,sum(isnull(UnTotal,0)) as SumUnTotal");
            // Totals default to "0" when no row returns, and NULL sums read back as empty strings.
            SumOrderQty = "0";
            SumReachQty = "0";
            SumUnQty = "0";
            SumOrderTotal = "0";
            SumReachTotal = "0";
            SumUnTotal = "0";
            // A new parameter list is built for each query because a SqlParameter can belong to
            // only one command's parameter collection at a time.
            System.Data.DataTable txTable = QueryWithMuilt(OMsSql.Connect().GetConnection(back.CompanyCode), commandText.ToString(), CreateReportParameters(back));
            if (txTable.Rows.Count > 0)
            {
                SumOrderQty = txTable.Rows[0]["SumOrderQty"].ToString();
                SumReachQty = txTable.Rows[0]["SumReachQty"].ToString();
                SumUnQty = txTable.Rows[0]["SumUnQty"].ToString();
                SumOrderTotal = txTable.Rows[0]["SumOrderTotal"].ToString();
                SumReachTotal = txTable.Rows[0]["SumReachTotal"].ToString();
                SumUnTotal = txTable.Rows[0]["SumUnTotal"].ToString();
            }
            // The page query reuses innerSql, so pages and totals cover the same rows.
            pageSql = string.Format(pageSql, innerSql, "*", orderBy);
            System.Collections.Generic.Dictionary<string, object> pageParams = new System.Collections.Generic.Dictionary<string, object>();
            // Paging is delegated to GetPageByDataTable with the caller's pageIndex and pageSize.
            pageParams.Add("IsPaging", true);
            pageParams.Add("PageIndex", pageIndex);
            pageParams.Add("PageSize", pageSize);
            return GetPageByDataTable(OMsSql.Connect().GetConnection(back.CompanyCode), pageSql.ToString(), CreateReportParameters(back), pageParams);
        }

        private static System.Collections.Generic.List<System.Data.Common.DbParameter> CreateReportParameters(Model.JsonClass.GetOrderReportOfETypeObject back)
        {
            System.Collections.Generic.List<System.Data.Common.DbParameter> parameters = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
            // A null ETypeID is sent as DBNull, while a null OType or StoreID becomes an empty
            // string.
            parameters.Add(new System.Data.SqlClient.SqlParameter("@ETypeID", (object)back.ETypeID ?? DBNull.Value));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@OType", (object)back.OType ?? string.Empty));
            parameters.Add(new System.Data.SqlClient.SqlParameter("@StoreID", (object)back.StoreID ?? string.Empty));
            return parameters;
        }
    }
}
