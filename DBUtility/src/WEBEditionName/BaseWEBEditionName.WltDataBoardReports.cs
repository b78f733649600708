/*
 * Runs paged report stored procedures against the database named by DBName and unpacks their
 * several result sets into a page of rows plus totals. The three data-board methods build a filter
 * fragment from bill-type and order helpers, turn a page number and page size into a row window,
 * and call a procedure that returns a total count, the page rows and a quantity sum in fixed
 * result-set positions. GetWltLiBangByBillBack pages a profit report the same way and adds up a
 * Pass column from an extra result set. Each method opens its own DbContext and disposes it in a
 * finally block, so the context is released even when the procedure throws.
 */
using System;
using System.Data;
using DBUtility;
using static Model.Web_Query;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 货流业面
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// 面板订单查询（送货）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Total"></param>
        /// <param name="SumQty"></param>
        /// <param name="Type">送货管理</param>
        /// <returns></returns>
        public DataTable GetWltDataBoardByDeliveryDetailReport(GetWltDataBoardByDeliveryReportModel model, ref int Total, ref decimal SumQty, string DBName, string Type)
        {
            // Resolved per database and passed as the first procedure argument.
            string FullName = DBHelper.GetFullName(this, DBName);
            DataTable[] dataList;
            DataTable resultTable = new DataTable();
            string _ExecSql = "";
            // The bill-type fragment and the order clause are joined into one string, which the
            // procedure receives as a single argument.
            _ExecSql = _ExecSql + DBHelper.GetBillTypeSql(this, true, Config.送货单, Config.送货退货单, model.Type);
            _ExecSql = _ExecSql + DBHelper.GetBillOrderSql(this, true, "", Config.送货退货单, model.Order);
            // Created before the try so that the finally block can dispose it on every path out of
            // the method.
            DbContext dbContext = BaseContext.CreateEntitys(BaseService.GetProviderName(), DBName);
            try
            {

                // BegQty acts as a page number and POQty as a page size, giving a row window; for
                // example, BegQty 3 and POQty 20 yield rows 41 to 60.
                object parameters = CreateParameters(FullName, model.BegDate, model.EndDate, model.UNITID_S, model.DEPTID_S, model.StockID, _ExecSql, model.EMPID_H, model.CodeFlag, (model.BegQty - 1) * model.POQty + 1, model.BegQty * model.POQty, Config.排序子字段);
                dataList = dbContext.ExecuteDataSet("p_WltDataBoardByDeliveryDetailReport", parameters, null, null, CommandType.StoredProcedure);
                // The outputs are set only when more than three result sets come back; otherwise
                // Total and SumQty keep the caller's values and an empty table is returned.
                if (dataList.Count() > 3)
                {
                    // The total row count is the first cell of the third result set, the page rows
                    // are the fourth set, and the quantity sum is the first cell of the fifth.
                    Total = Convert.ToInt32(dataList[2].Rows[0][0]);
                    resultTable = dataList[3];
                    SumQty = Convert.ToDecimal(dataList[4].Rows[0][0]);
                }
            }
            finally
            {
                if (dbContext != null)
                    dbContext.Dispose();
            }

            return resultTable;
        }
        /// <summary>
        /// 面板订单查询（调拨）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Total"></param>
        /// <param name="SumQty"></param>
        /// <param name="Type">调拨管理</param>
        /// <returns></returns>
        public DataTable GetWltDataBoardByDispatchReport(GetWltDataBoardByDispatchReportModel model, ref int Total, ref decimal SumQty, string DBName, string Type)
        {
            string FullName = DBHelper.GetFullName(this, DBName);
            DataTable[] dataList;
            DataTable resultTable = new DataTable();
            string _ExecSql = "";
            //取得单据类型条目
            _ExecSql = _ExecSql + DBHelper.GetBillTypeSql(this, true, Config.送货单, Config.送货退货单, model.Type);
            // The type fragment uses the same delivery constants as the delivery report, but the
            // order clause is built with Config.调出单.
            _ExecSql = _ExecSql + DBHelper.GetBillOrderSql(this, true, "", Config.调出单, model.Order);
            DbContext dbContext = BaseContext.CreateEntitys(BaseService.GetProviderName(), DBName);
            try
            {

                // Uses the same argument list as the delivery detail report without model.EMPID_H.
                object parameters = CreateParameters(FullName, model.BegDate, model.EndDate, model.UNITID_S, model.DEPTID_S, model.StockID, _ExecSql, model.CodeFlag, (model.BegQty - 1) * model.POQty + 1, model.BegQty * model.POQty, Config.排序子字段);
                dataList = dbContext.ExecuteDataSet("p_WltDataBoardByDispatchReport", parameters, null, null, CommandType.StoredProcedure);
                if (dataList.Count() > 3)
                {
                    Total = Convert.ToInt32(dataList[2].Rows[0][0]);
                    resultTable = dataList[3];
                    SumQty = Convert.ToDecimal(dataList[4].Rows[0][0]);
                }
            }
            finally
            {
                if (dbContext != null)
                    dbContext.Dispose();
            }

            return resultTable;
        }
        /// <summary>
        /// 面板订单查询（调拨明细）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Total"></param>
        /// <param name="SumQty"></param>
        /// <param name="Type">调拨管理</param>
        /// <returns></returns>
        public DataTable GetWltDataBoardByDispatchDetailReport(GetWltDataBoardByDispatchReportModel model, ref int Total, ref decimal SumQty, string DBName, string Type)
        {
            string FullName = DBHelper.GetFullName(this, DBName);
            DataTable[] dataList;
            DataTable resultTable = new DataTable();
            string _ExecSql = "";
            _ExecSql = _ExecSql + DBHelper.GetBillTypeSql(this, true, Config.送货单, Config.送货退货单, model.Type);
            _ExecSql = _ExecSql + DBHelper.GetBillOrderSql(this, true, "", Config.调出单, model.Order);
            DbContext dbContext = BaseContext.CreateEntitys(BaseService.GetProviderName(), DBName);
            try
            {

                // Differs from GetWltDataBoardByDispatchReport only by passing model.BranchNO
                // after CodeFlag and calling the detail procedure.
                object parameters = CreateParameters(FullName, model.BegDate, model.EndDate, model.UNITID_S, model.DEPTID_S, model.StockID, _ExecSql, model.CodeFlag, model.BranchNO, (model.BegQty - 1) * model.POQty + 1, model.BegQty * model.POQty, Config.排序子字段);
                dataList = dbContext.ExecuteDataSet("p_WltDataBoardByDispatchDetailReport", parameters, null, null, CommandType.StoredProcedure);
                if (dataList.Count() > 3)
                {
                    Total = Convert.ToInt32(dataList[2].Rows[0][0]);
                    resultTable = dataList[3];
                    SumQty = Convert.ToDecimal(dataList[4].Rows[0][0]);
                }
            }
            finally
            {
                if (dbContext != null)
                    dbContext.Dispose();
            }

            return resultTable;
        }
        /// <summary>
        /// 送退货利润统计(实际操作商品)
        /// </summary>
        /// <param name="KTypeID"></param>
        /// <param name="STypeID"></param>
        /// <param name="total"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="Count"></param> 
        /// <returns></returns>
        public DataTable GetWltLiBangByBillBack(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName, ref int Count)
        {
            #region  取这个利堂的数据
            DataTable[] dataList;
            DataTable resultTable = new DataTable();
            DbContext dbContext = BaseContext.CreateEntitys(BaseService.GetProviderName(), DBName);
            try
            {
                // The row window is computed from page and pageSize; page 2 with pageSize 10 gives
                // rows 11 to 20.
                object parameters = CreateParameters(ktypeID, stypeID, (page - 1) * pageSize + 1, page * pageSize);
                dataList = dbContext.ExecuteDataSet("p_WltLiBangByBillBack", parameters, null, null, CommandType.StoredProcedure);
                // Needs more than two result sets: the first holds the total, the second the page
                // rows and the third the Pass values.
                if (dataList.Count() > 2)
                {
                    resultTable = dataList[1];
                    DataTable dt = dataList[2];
                    // The loop steps by two, so only rows 0, 2, 4 and so on are summed; five rows
                    // add rows 0, 2 and 4.
                    for (int i = 0; i < dt.Rows.Count; i = i + 2)
                    {
                        // Count is added to the value the caller passed in and is not reset first.
                        Count = Count + Convert.ToInt32(dt.Rows[i]["Pass"]);
                    }
                    total = Convert.ToInt32(dataList[0].Rows[0][0]);
                }
            }
            finally
            {
                if (dbContext != null)
                    dbContext.Dispose();

            }
            // An empty table comes back when the procedure returns three or fewer result sets.
            return resultTable;
            #endregion
        }
    }
}
