/*
 * Reads and writes inventory-related settings and rows for the database that
 * SQLString.BuildConnectionStringbyNum picks from DbName. The lookups return the first matching
 * value, or an empty string or false when nothing matches. The writes report success only when at
 * least one row was affected. No method keeps state between calls, and each one builds and
 * releases its own connection, so the methods can be called in any order. Database errors reach
 * the caller either directly or through a rethrow.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    public partial class Belrator_BillSubmitOfInventoryControlDAL
    {
        /// <summary>
        /// 获取验证库存的字段
        /// </summary>
        /// <returns></returns>
        public string GetCheckStock(string DbName, string BillType)
        {
            var strBillNumber = string.Empty;
            string str = string.Empty;
            string strSqlResult = string.Empty;

            try
            {
                // These are the page names for which a bill number is looked up. BillType has to
                // equal one of them exactly, including case, because Contains uses default string
                // equality.
                string[] list = new string[17];
                list[0] = "C_AbandonedBillMakeCodes.html";      //报废  
                list[1] = "B_ExistingRecord.html";      //现存
                list[2] = "R_MakeCodesOutbound.html";   //出库
                list[4] = "O_MakeCodesOtherWarehouse.html";     //其他出库
                list[5] = "N_DisplayOutbound.html";     //陈列
                list[6] = "H_CountQuery.html";           //盘点
                list[7] = "K_DisplayOutboud.html";      //陈列
                list[8] = "K_DisplayQuretyOut.html";    //陈列参考
                list[9] = "K_DisplayReject.html";      //陈列驳回
                list[10] = "K_DisplayOutBatch.html";    //陈列批换
                list[11] = "K_DisplayOrders.html";       //陈列订单 
                list[12] = "K_DisplayOutTables.html";   //陈列表 
                list[13] = "XH_JointCancel.html";       //联销回销

                list[14] = "orderSale.html";            // 销售单
                list[15] = "ReturnSaleOrder.html";    // 退货单
                list[16] = "ChangeShareSaleOrder.html";        // 换货单
                // For any other BillType the query is skipped and the empty string is returned.
                if (list.Contains(BillType))
                {
                    // TOP 1 with descending order returns the largest BillNumberID under the
                    // column's own sort order. No filter by bill type is applied.
                    string strSql = @"select TOP 1 T_Bill_Index.BillNumberID  from T_Bill_Index order by BillNumberID desc ";
                    DataTable dt = DBUtility.SqlHelper.Query(SQLString.BuildConnectionStringbyNum(DbName), CommandType.Text, strSql).Tables[0];
                    // If the table has no rows, strBillNumber stays empty.
                    if (dt.Rows.Count >= 1)
                    {
                        strBillNumber = dt.Rows[0][0].ToString();
                    }
                }
                return strBillNumber;
            }
            catch (Exception)
            {
                // A failure is passed on to the caller.
                throw;
            }
        }

        /// <summary>
        /// 获取门店销售系统订单设置
        /// </summary>
        /// <returns></returns>
        public string GetSaleOrderStates(string DbName)
        {
            string str = string.Empty;
            string Result = string.Empty;
            try
            {
                str = "SELECT * from T_Sys_SaleOrder ";
                DataTable dt = DBUtility.SqlHelper.Query(SQLString.BuildConnectionStringbyNum(DbName), CommandType.Text, str).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // SELECT * returns columns in the table's definition order, so this reads
                    // whichever column comes first in T_Sys_SaleOrder, from the first row
                    // returned. If there are no rows, the result is empty.
                    Result = dt.Rows[0][0].ToString();
                }
                return Result;
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// 操作成功更改库存锁定量
        /// </summary>
        public bool UpDateStockQty(string DbName, string KTypeID, string CargoID,
            string PTypeID, string GoodsOrder, string StockQty,
            string GoodsNumber, string ProduceDate, string ValidDate)
        {
            //更改库存表的锁定量============================================================begin
            StringBuilder strSql = new StringBuilder();
            // The command is created before the SQL is complete so that each parameter can be
            // added next to the clause that names it. It is bound to a connection only further
            // down.
            SqlCommand cmd = new SqlCommand();
            strSql.AppendLine("Update T_BS_PTypeStock set ");
            // StockQty is written as given, so it replaces the stored value instead of adding to
            // it.
            strSql.AppendLine("StockQty = @StockQty");
            cmd.Parameters.AddWithValue("@StockQty", (object)StockQty ?? DBNull.Value);
            strSql.AppendLine("where KTypeID= @KTypeID");
            cmd.Parameters.AddWithValue("@KTypeID", (object)KTypeID ?? DBNull.Value);
            strSql.AppendLine("and CargoID= @CargoID");
            cmd.Parameters.AddWithValue("@CargoID", (object)CargoID ?? DBNull.Value);
            strSql.AppendLine("and PTypeID= @PTypeID");
            cmd.Parameters.AddWithValue("@PTypeID", (object)PTypeID ?? DBNull.Value);
            // Each optional filter is added only when its value is non-empty, so a null or empty
            // value widens the update to rows with any value in that column. For example, if
            // GoodsNumber and both dates are empty, every row that matches KTypeID, CargoID,
            // PTypeID and GoodsOrder is updated.
            if (!string.IsNullOrEmpty(GoodsOrder))
            {
                 strSql.AppendLine("and GoodsOrder= @GoodsOrder");
                 cmd.Parameters.AddWithValue("@GoodsOrder", GoodsOrder);
            }
             if (string.IsNullOrEmpty(GoodsNumber) != true)
            {
                strSql.AppendLine("and GoodsNumber= @GoodsNumber");
                cmd.Parameters.AddWithValue("@GoodsNumber", GoodsNumber);
            }
             if (string.IsNullOrEmpty(ProduceDate) != true)
            {
                strSql.AppendLine("and ProduceDate= @ProduceDate");
                cmd.Parameters.AddWithValue("@ProduceDate", ProduceDate);
            }
             if (string.IsNullOrEmpty(ValidDate) != true)
            {
                strSql.AppendLine("and ValidDate= @ValidDate");
                cmd.Parameters.AddWithValue("@ValidDate", ValidDate);
            }
            //更改库存表的锁定量============================================================end
            using (SqlConnection conn = new SqlConnection(SQLString.BuildConnectionStringbyNum(DbName)))
            using (cmd)
            {
                // The connection and the command text are set only here, once the SQL text is
                // complete. The using on the existing command disposes it together with the
                // connection.
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSql.ToString();
                conn.Open();
                // Returns true when at least one row was updated. A missing stock row gives false
                // rather than an error.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取是否系统设置启动盘点功能
        /// </summary>
        /// <returns></returns>
        public bool GetControlinventory(string DbName, string InventoryControl)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns true if any row of View_BillIndex has a BillType equal to the
            // InventoryControl argument. Only the row's existence is checked, and the selected
            // BillNumberID is never read.
            strSql.AppendLine("select top 1 BillNumberID from View_BillIndex");
            strSql.AppendLine("where BillType= @BillType");
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(SQLString.BuildConnectionStringbyNum(DbName)))
            using (SqlCommand cmd = new SqlCommand(strSql.ToString(), conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@BillType", (object)InventoryControl ?? DBNull.Value);
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed here.
                adapter.Fill(dt);
            }
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除标签操作表中本机的相关记录
        /// </summary>
        public bool DeleteTableIsBillTag(string DbName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine("delete T_Bill_Tag_IsSubmit"); 
            // Removes the rows of every worker whose device number is the literal 'Other', all in
            // one statement.
            strSql.AppendLine("where WokerNumberID in (select WokerNumberID from T_Sys_WokerNumber where WokerDeviceNumber = 'Other') "); 
            int ret = SqlHelper.ExecuteNonQuery(SQLString.BuildConnectionStringbyNum(DbName), CommandType.Text, strSql.ToString());
            // Returns false when no row matched, which is not treated as an error.
            if (ret > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取货区类型
        /// </summary>
        /// <returns></returns>
        public string GetCargoTypeid(string DbName, string KTypeID)
        {
            // The key is put into the SQL as a quoted literal, with single quotes doubled, and a
            // null key is treated as empty.
            var val = string.Format(@"SELECT CargoTypeid  from T_BC_Cargo WHERE KtypeId = '{0}' ", (KTypeID ?? string.Empty).Replace("'", "''"));
            DataTable dt = DBUtility.SqlHelper.Query(SQLString.BuildConnectionStringbyNum(DbName), CommandType.Text, val).Tables[0];
            // If several cargo rows share the KTypeID, only the first one returned is read. No
            // rows gives an empty string.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["CargoTypeid"].ToString();
            }
            else
            {
                return "";
            }
        }

    }
}
