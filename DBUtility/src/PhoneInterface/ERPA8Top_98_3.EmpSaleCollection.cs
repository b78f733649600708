/*
 * Produces three reports. The first is an employee sale and collection report from a stored
 * procedure, whose totals are summed into ref strings. The second is a product's stock quantity
 * from v_store_stockquantity, filtered by product, library and store plus a store filter from
 * MultiStypeUtility. The third is customer and supplier receivable and payable balances summed
 * from two views under a caller-supplied condition.
 */
using System;
using System.Data;
using Model.JsonClass;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// The ref totals are set only on success. Any exception returns null and leaves the
        /// caller's strings as they were.
        /// </summary>
        public override DataTable GetEmpSaleCollectionReport(EmpSaleCollectionReportModel escrm,
            ref string SumSaleTotal, ref string SumCollectionTotal, ref string SumARTotal)
        {
            DataTable dt = new DataTable();
            Decimal _Sale = 0;
            Decimal _ARBalance = 0;
            Decimal _CollectionTotal = 0;
            try
            {
                IDataParameter[] prams = new IDataParameter[]
                { 
                    new SqlParameter("@Bills_Date_Begin",escrm.Bills_Date_Begin),
                    new SqlParameter("@Bills_Date_End",escrm.Bills_Date_End),
                    new SqlParameter("@IsBalance",escrm.IsBalance),
                    new SqlParameter("@EType",escrm.EType)
                };
                dt = DBUtility.Helper.SQLHelper.RunProcedure("sp_GetEmpSaleCollectionReport", prams, "GetEmpSaleCollectionReport", "");
                // A DBNull in any summed column makes Convert.ToDecimal throw, which ends in the
                // null return. Decimal addition keeps scale, so sales of 100.50 and 20 give
                // "120.50".
                if (dt.Rows.Count > 0)//计算合计值
                {
                    for (int i = 0; i < dt.Rows.Count; i += 1)
                    {
                        _Sale += Convert.ToDecimal(dt.Rows[i]["BillSaleTotal"]);
                        // Each row adds both collection columns, so 10 returned and 90 collected
                        // add 100.
                        _CollectionTotal += Convert.ToDecimal(dt.Rows[i]["CollectionReturnTotal"]) + Convert.ToDecimal(dt.Rows[i]["CollectionTotal"]);
                        _ARBalance += Convert.ToDecimal(dt.Rows[i]["ARBalance"]);
                    }
                }
                SumSaleTotal = _Sale.ToString();
                SumARTotal = _ARBalance.ToString();
                SumCollectionTotal = _CollectionTotal.ToString();
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// ERPA8.98.3 返回某一客户某一产品当前在本店的库存量
        /// </summary>
        public override DataTable GetPTypeStockQty(GetPTypeStockQtyObject back)
        {
            // The input is copied into the facade's own object type because MultiStypeUtility
            // works on that type.
            PhoneInterfaceFacade.GetPTypeStockQtyObject back2 = new PhoneInterfaceFacade.GetPTypeStockQtyObject()
            {
                BTypeID = back.BTypeID,
                lib = back.lib,
                ptypeid = back.ptypeid,
                StypeID = back.StypeID,
                WithChild = back.WithChild
            };

            //处理仓库条件
            string strWhere = string.Empty;
            // With no StypeID, the store filter comes from MultiStypeUtility on i.StypeId, and a
            // failure there returns null. With a StypeID, it becomes a single equality test.
            if (string.IsNullOrWhiteSpace(back.StypeID))
            {
                try
                {
                    strWhere = PhoneInterfaceFacade.MultiStypeUtility.GetFillterSql(back2, "i.StypeId");
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                strWhere = "i.StypeId = @StypeId";
            }

            string sql = "";

            // Both branches build the same statement, so WithChild does not change the query text.
            if (false == back.WithChild)//不带子类
            {
                sql = "SELECT isnull(sum(QtyStock),0) AS QtyStock "
                     + " FROM v_store_stockquantity AS i"
                     + " WHERE i.PTypeID = @PTypeID "
                     + (
                     string.IsNullOrWhiteSpace(back.lib) ? "" : " AND i.libcode = @lib")
                     + (string.IsNullOrWhiteSpace(back.StypeID) ? "" : " AND i.StypeID = @StypeID"
                      );
            }
            else//带子类
            {
                sql = "SELECT isnull(sum(QtyStock),0) AS QtyStock "
                + " FROM v_store_stockquantity AS i"
                + " WHERE i.PTypeID = @PTypeID "
                + (
                string.IsNullOrWhiteSpace(back.lib) ? "" : " AND i.libcode = @lib")
                + (string.IsNullOrWhiteSpace(back.StypeID) ? "" : " AND i.StypeID = @StypeID"
                );
            }

            //追加仓库权限过滤
            sql = string.Format(@"{0} and ({1})", sql, strWhere);

            // A null lib or StypeID is sent as an empty string, so every parameter has a value
            // even when its condition is absent from the text.
            SqlParameter[] prams = {
                                       new SqlParameter("@PTypeID",back.ptypeid),
                                       new SqlParameter("@lib",back.lib??""),
                                       new SqlParameter("@StypeID",back.StypeID??"")
                                   };

            // isnull(sum(...),0) makes the query yield one QtyStock row, with 0 when nothing
            // matches.
            DataTable dt = DBUtility.Helper.SQLHelper.ExecuteDataSet(sql, prams, System.Data.CommandType.Text).Tables[0];

            return dt;
        }

        /// <summary>
        /// bTypeID_ is inserted as raw condition text into each of the four subqueries, while
        /// sTypeID_ is passed as a query argument.
        /// </summary>
        public override DataTable GetBTypeARAPTotalBalance(string dbName, string loginID, string sTypeID_, string bTypeID_)
        {
            DataTable dt = new DataTable();

            string strWhere = string.Format(@" and ({0})", bTypeID_);

            var db = CommandQueryHelper.CreateContext(dbName);

            try
            {
                // Each ISNULL turns an empty sum into 0, giving one row with four columns. By the
                // column comments, APBalance is read from the receivable view and AdvanceARBalance
                // from the payable view.
                dt = CommandQueryHelper.GetNoModelTable(db, @"
                SELECT
                /*客户应收总余额*/
                ISNULL((SELECT SUM(ARBalance) FROM v_bus_ar_balance WHERE (1=1 " + strWhere + @")),0) AS ARBalance,
                /*客户预收总余额*/
                ISNULL((SELECT SUM(APBalance) FROM v_bus_ar_balance WHERE (1=1 " + strWhere + @")),0) AS APBalance,
                /*供应商应付总余额*/
                ISNULL((SELECT SUM(APBalance) FROM v_inv_ap_balance WHERE (1=1 " + strWhere + @")),0) AS APBalance2,
                /*供应商预付总余额*/
                ISNULL((SELECT SUM(ARBalance) FROM v_inv_ap_balance WHERE (1=1 " + strWhere + @")),0) AS AdvanceARBalance
                ", new ItemList<string>(sTypeID_), null, null, System.Data.CommandType.Text);
            }
            finally
            {
                // The context is released even when the query throws.
                if (db != null)
                {
                    db.Dispose();
                }
            }
            return dt;
        }
    }
}
