/*
 * Builds report SQL for the phone interface: a KW type area sales report with totals and paging, a
 * per-customer pending-bill summary, and the bill list behind one customer. Each method fills a
 * SQL template from SQL.Inventory or SQL.SalBill with the current login's ID, adds filters and an
 * ORDER BY, and runs the text through DBHelper.Helper.GetPublicTableSQL and GetPublicTable for the
 * login's company code. The report method runs a separate totals query first to fill SumQty and
 * SumTotal, and then runs the paged data query.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {

        /// <summary>
        /// 品类销售报表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumQty"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetStockKWTypeAreaReport(GetStockKWTypeAreaReport back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            // Qty is the default sort column. The checks below run in order, so a later matching
            // ReportType block overrides an earlier one. For example, SearchState 10, ReportType
            // "1" and OrderFildType "2" first give Total and then RangeMoney.
            string orderFild = "Qty";
            if (Func.GetSafeInt(back.SearchState) == 10)
            {
                if (Func.Get(back.OrderFildType) == "2")
                {
                    orderFild = "Total";
                }
                if (Func.Get(back.OrderFildType) == "3")
                {
                    orderFild = "Qty";
                }
            }
            //区间销售
            if (Func.Get(back.ReportType) == "1")
            {
                if (Func.Get(back.OrderFildType) == "2")
                {
                    orderFild = "RangeMoney";
                }
                if (Func.Get(back.OrderFildType) == "3")
                {
                    orderFild = "RangeProfit";
                }
            }
            //环比
            if (Func.Get(back.ReportType) == "2")
            {
                if (Func.Get(back.OrderFildType) == "2")
                {
                    orderFild = "XClQty1";
                }
                if (Func.Get(back.OrderFildType) == "3")
                {
                    orderFild = "XClQty2";
                }
            }
            // The clause always sorts descending on the chosen column of stockkwtypeareaList, with
            // back.CodeID handed to the helper along with it.
            string orderFildW = DBHelper.Helper.GetSqlFilterWhere("*", "stockkwtypeareaList", orderFild, "desc", back.CodeID, true);

            // SQLWhere drives the totals query for the date range. SQLData is the detail query,
            // which is also limited by the IN list built from BTypeList and then combined with
            // SQLWhere through JoinSQL.
            string SQLWhere = DBHelper.Helper.Format(SQL.Inventory.GetStockKWTypeAreaReport(), CurLogin.LoginID, back.SearchDate, back.SearchDate2);

            string SQLData = DBHelper.Helper.Format(SQL.Inventory.GetStockKWTypeAreaReportData(), CurLogin.LoginID,
                back.SearchDate,
                back.SearchDate2,
                DBHelper.Helper.GetIN(back.BTypeList));

            SQLData = DBHelper.Helper.JoinSQL(SQLData, SQLWhere);

            // Both totals start at "0", so the caller still gets a number when the totals query
            // returns no rows.
            SumQty = "0";
            SumTotal = "0";
            //获取总计
            DataTable dtSum = DBHelper.Helper.GetTable(DBHelper.Helper.GetPublicTableSQL(SQLWhere, CurLogin.CompanyCode, "*"), CurLogin.CompanyCode);
            if (Func.GetRows(dtSum) > 0)
            {
                // Only the first row of the totals result is read, from its Qty and Total columns.
                SumQty = Func.GetSafeDecimal(dtSum.Rows[0]["Qty"]).ToString();

                SumTotal = Func.GetSafeDecimal(dtSum.Rows[0]["Total"]).ToString();
            }

            // The ordering is added only after the totals query has run, so it affects the data
            // query alone.
            SQLData = SQLData + " " + orderFildW;

            Dictionary<string, dynamic> dic = new Dictionary<string, dynamic>();

            // IsPg is true only for a positive pageSize. For example, pageSize 20 pages by 20
            // rows, while 0 switches paging off.
            dic.Add("IsPg", pageSize > 0);
            dic.Add("Page", pageIndex);
            dic.Add("PageSize", pageSize);

            return DBHelper.Helper.GetPublicTable(DBHelper.Helper.GetPublicTableSQL(SQLData, CurLogin.CompanyCode, "*"), CurLogin.CompanyCode, "a.KWCode", dic);
        }




        /// <summary>
        /// 客户汇总列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBTypeWaitBillGatherList(GetBTypeWaitBillGatherListModel model)
        {
            String SQLWhere = "";
            string billType = "";
            string FiledAndGroupBy = "";
            string SQLOrderBy = "";
            StringBuilder Data = DBHelper.Helper.PGF();
            StringBuilder DataSum = DBHelper.Helper.PGF();
            // The column list and GROUP BY come from PhoneCommonServices for the model's
            // ReportType, grouped on a.BTypeCode.
            FiledAndGroupBy = PhoneCommonServices.GetFiledAndGroupBy(this, model.ReportType, "0", "a.BTypeCode");
            // A CheckType of 1 narrows the summary to the single customer code given in
            // SearchBType.
            if (Func.GetSafeInt(model.CheckType) == 1)
            {
                SQLWhere = DBHelper.Helper.JoinSQL(SQLWhere, " AND BTypeCode={0}", model.SearchBType);
            }
            // The default order is QcType and then customer code. When the customer filter flag is
            // Yes, rows are sorted by sumDateLast, newest first.
            SQLOrderBy = " a.QcType,a.BTypeCode ";
            if (Func.Get(model.IsBTypeFilter) == SysDefine.Yes)
            {
                SQLOrderBy = "sumDateLast desc ";
            }
            // Sale orders and buy orders each select only their own bill type. Any other BillType
            // value, including an empty one, excludes both types, so the summary covers the
            // remaining bill types.
            if (Func.Get(model.BillType) == BillConstConvert.SaleDD)
            {
                billType = "AND BillType IN ('SaleDD')";
            }
            else if (Func.Get(model.BillType) == BillConstConvert.BuyOrder)
            {
                billType = "AND BillType IN ('BuyOrderIn')";
            }
            else
            {
                billType = "AND BillType NOT IN ('SaleDD', 'BuyOrderIn')";
            }
            DataSum.AppendLine(DBHelper.Helper.Format(SQL.SalBill.GetSaleBillGatherList(), CurLogin.LoginID, CurLogin.UGroupCode, SQLWhere, FiledAndGroupBy, billType));
            // The summary is wrapped as junApp so that the customer filter from GetBTypeSqlFilter
            // and the ordering apply to its aggregated columns.
            Data.AppendLine(DBHelper.Helper.Format("Select * From ({0}) as junApp WHERE {1} ORDER BY {2}", DataSum.ToString(), PhoneCommonServices.GetBTypeSqlFilter(CurLogin.LoginID, model), SQLOrderBy));
            return DBHelper.Helper.GetPublicTable(DBHelper.Helper.GetPublicTableSQL(Data.ToString(), CurLogin.CompanyCode, "*"), CurLogin.CompanyCode, "junApp.BTypeCode", null);
        }

        /// <summary>
        /// 获取单据汇总数据列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBillGatherData(GetBillGatherData model)
        {

            String SQLWhere = "";
            // SaleDD keeps only sale-order rows. Every other BillType value excludes both SaleDD
            // and BuyOrderIn rows.
            if (Func.Get(model.BillType) == BillConstConvert.SaleDD)
            {
                SQLWhere = "AND BillType IN ('SaleDD')";
            }
            else
            {
                SQLWhere = "AND BillType NOT IN ('SaleDD', 'BuyOrderIn')";
            }

            // The pending bills come from GetSaleBillWaitList for the customer and bill type. They
            // are wrapped as junApp so the bill-type filter and the newest-first BillDate order
            // apply to them.
            string SQL = DBHelper.Helper.Format("SELECT * FROM ({0}) as junApp WHERE 1=1 {1} ORDER BY BillDate DESC", this.GetSaleBillWaitList(model.BTypeCode, model.BillType), SQLWhere);

            return DBHelper.Helper.GetPublicTable(DBHelper.Helper.GetPublicTableSQL(SQL, CurLogin.CompanyCode, "*"), CurLogin.CompanyCode, "junApp.BillCode", null);
        }

    }
 

}
