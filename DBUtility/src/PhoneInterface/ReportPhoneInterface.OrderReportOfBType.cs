/*
 * Builds the order statistics report for one customer's database. Shared SQL templates are filled
 * with configured table names, the customer code and the date range. Six single-value sum queries
 * then fill the ref totals, the active order types are loaded, and the final paged report query
 * runs. Every query connects through MainDBConnStr formatted with back.CustomerCode. The sum
 * queries have to be composed before the statistics variables are overwritten later in the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
     internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取订单统计报表
        /// </summary>
        public override System.Data.DataTable GetOrderReportOfBType(Model.JsonClass.GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            string sqlstr = string.Empty;
            string sql = string.Empty;
            string tempsql = string.Empty;

            // Slot 0 is empty and the values sit at indexes 1 to 6. A string[] converts to
            // object[], so string.Format takes it as its argument array: {2}, {4} and {6} receive
            // back.CustomerCode, and {1}, {3} and {5} receive the configured order, client and
            // user table names.
            string[] sList = {"",
                              System.Configuration.ConfigurationManager.AppSettings["orderinfotable"],
                              back.CustomerCode,
                              System.Configuration.ConfigurationManager.AppSettings["clienttable"],
                              back.CustomerCode,
                              System.Configuration.ConfigurationManager.AppSettings["usertable"],
                              back.CustomerCode
            };

            // categoryContent is reused below as an argument of the salesman/customer filter and
            // of the final ResultSql template.
            string categoryContent = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderCategoryContentSql, sList);

            sList = new string[] { "", categoryContent };

            if(back.IsForSalesman || back.IsForCustomer)
            {
                // uList keeps the empty slot 0. Slot 3 is filled with the column that the customer
                // code is matched against before formatting.
                string[] uList = new string[] { "", categoryContent, back.CustomerCode, "" };
                // IsForSalesman wins when both flags are set. If neither flag is set, tempsql
                // stays empty.
                if(back.IsForSalesman)
                {
                    uList[3] = "SalesmanBIG";
                }
                else
                {
                    uList[3] = "ClientCode";
                }
                tempsql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.CategoryContentSql, uList);
            }

            if(!string.IsNullOrEmpty(back.Category))
            {
                // Single quotes are doubled, the standard escape for a quoted SQL literal, so
                // Kid's becomes Kid''s. The filter is appended after any salesman or customer
                // filter.
                tempsql += string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.CategoryWhereSql, back.Category.Replace("'", "''"));
            }

            // The four statement variables start from the order table name and are each formatted
            // with the same five arguments: order table, detail table, customer code, StartDate
            // and EndDate, with the dates inserted as passed.
            string orderSql = System.Configuration.ConfigurationManager.AppSettings["orderinfotable"];
            string reachSql = orderSql;
            string unReachSql = orderSql;
            string subWhereSql = orderSql;
            orderSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderStatisticsSql, orderSql, System.Configuration.ConfigurationManager.AppSettings["orderdetailtable"], back.CustomerCode, back.StartDate, back.EndDate);
            reachSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.ReachStatisticsSql, reachSql, System.Configuration.ConfigurationManager.AppSettings["orderdetailtable"], back.CustomerCode, back.StartDate, back.EndDate);
            unReachSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.UnReachStatisticsSql, unReachSql, System.Configuration.ConfigurationManager.AppSettings["orderdetailtable"], back.CustomerCode, back.StartDate, back.EndDate);
            subWhereSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SubWhereSql, subWhereSql, System.Configuration.ConfigurationManager.AppSettings["orderdetailtable"], back.CustomerCode, back.StartDate, back.EndDate);

            // Each statistic body is joined to the SubWhereSql text, giving the inner queries for
            // the quantity sums.
            string sumOrderSql = string.Concat(orderSql, subWhereSql);

            string sumReachSql = string.Concat(reachSql, subWhereSql);

            string sumUnreachSql = string.Concat(unReachSql, subWhereSql);

            // The amount variants add an IsReach filter: the order and reached totals keep rows
            // with IsReach = 1, and the unreached total keeps rows with IsReach = 0.
            string sumOrderTotalSql = string.Concat(sumOrderSql, " and IsReach = 1");

            string sumReachTotalSql = string.Concat(sumReachSql, " and IsReach = 1");

            string sumUnreachTotalSql = string.Concat(sumUnreachSql, " where IsReach = 0");

            // SumQtyTempSql wraps an inner query with the column to sum. Quantities use workqty
            // and amounts use Total.
            string sumOrderQtySql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql, "workqty", sumOrderSql);

            string sumReachQtySql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql, "workqty", sumReachSql);

            string sumUnreachQtySql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql, "workqty", sumUnreachSql);

            string sumOrderTotalQty = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql, "Total", sumOrderTotalSql);

            string sumReachTotalQty = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql, "Total", sumReachTotalSql);

            string sumUnreachTotalQty = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql, "Total", sumUnreachTotalSql);

            // The sum strings above already hold the earlier text, so these reassignments leave
            // them unchanged. Each statistic now gets its own quantity and total aliases.
            orderSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderStatisticsSql, "OrderQty", "OrderTotal", orderSql);
            reachSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.ReachStatisticsSql, "ReachQty", "ReachTotal", reachSql);
            unReachSql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.UnReachStatisticsSql, "UnReachQty", "UnTotal", unReachSql);

            // The three statistics blocks are joined in order, followed by OffsetSql.
            string StatisticsSql = string.Concat(orderSql, reachSql, unReachSql, MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OffsetSql);

            string strOrderSql = MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderStatisticsSql;

            sqlstr = string.Format(sqlstr, StatisticsSql, tempsql, strOrderSql);

            // ResultSql receives the category content, the composed statistics text and
            // OrderTypeSql as its three arguments.
            sql = string.Format(MODEL.PhoneInterface.GetOrderReportOfBTypeSql.ResultSql, categoryContent, sqlstr, MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderTypeSql);

            // Every total defaults to "0", so the ref values are defined even when a sum query
            // returns no rows.
            SumOrderQty = "0";
            SumReachQty = "0";
            SumUnQty = "0";
            SumOrderTotal = "0";
            SumReachTotal = "0";
            SumUnTotal = "0";

            // Each sum reads only the first cell of the first row of its own query.
            DataTable dtSum = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sumOrderQtySql).Tables[0];
            if(dtSum.Rows.Count > 0)
            {
                SumOrderQty = dtSum.Rows[0][0].ConvertToString();
            }

            DataTable dtSumT = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sumReachQtySql).Tables[0];
            if (dtSumT.Rows.Count > 0)
            {
                SumReachQty = dtSumT.Rows[0][0].ConvertToString();
            }

            DataTable dtSumTU = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sumUnreachQtySql).Tables[0];
            if (dtSumTU.Rows.Count > 0)
            {
                SumUnQty = dtSumTU.Rows[0][0].ConvertToString();
            }

            DataTable dtSumO = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sumOrderTotalQty).Tables[0];
            if (dtSumO.Rows.Count > 0)
            {
                SumOrderTotal = dtSumO.Rows[0][0].ConvertToString();
            }

            DataTable dtSumOT = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sumReachTotalQty).Tables[0];
            if (dtSumOT.Rows.Count > 0)
            {
                SumReachTotal = dtSumOT.Rows[0][0].ConvertToString();
            }

            DataTable dtSumU = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sumUnreachTotalQty).Tables[0];
            if (dtSumU.Rows.Count > 0)
            {
                SumUnTotal = dtSumU.Rows[0][0].ConvertToString();
            }

            // The type table name from GetRstDBTypeSql goes inside a quoted literal, and only rows
            // with IsDel = 0 are kept for the final query.
            string typesql = CommonDBHelper.GetRstDBTypeSql(GlobalModel.DBTypeClass.OrderTypeSA, back.CustomerCode);

            string dttypesql = new StringBuilder().Append("SELECT Type from ").Append(string.Format(CommonDBHelper.BaseDataTableName, back.CustomerCode)).Append(" a where IsDel = 0 and TYPETABLE = '").Append(typesql).Append("'").ToString();

            var dttype = DBHelperSQLite.Query(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), dttypesql).Tables[0];

            //返回值
            Dictionary<string, object> returnDic = new Dictionary<string, object>();
            // isSalesman is true for either view. page and perPage are boxed copies of the ref
            // values at this point.
            returnDic.Add("isSalesman", back.IsForSalesman || back.IsForCustomer);
            returnDic.Add("page", pageIndex);
            returnDic.Add("perPage", pageSize);

            // The final call gets the report SQL, the order types, the server time and the paging
            // values, and its table is returned.
            return DBHelperSQLite.QueryDataTable(string.Format(CommonDBHelper.MainDBConnStr, back.CustomerCode), sql, dttype, CommonDBHelper.GetServerSideTime(), returnDic);
        }
    }
}
