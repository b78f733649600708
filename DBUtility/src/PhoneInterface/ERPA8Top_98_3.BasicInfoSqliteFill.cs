/*
 * Copies reporting and inventory data from the SQL Server ERP database named by DbName into tables
 * of the SQLite database reached through connectstr, as the Top98-3 override of the base
 * phone-interface fill step. The method runs three stages in order. First comes an optional
 * clearing pass driven by "tbStockInfo". Next an edition-specific block fills either the SAT set
 * or the SalesPert set of tables. Last come two optional tables shared by both editions. Each
 * query result goes through one reused DataTable variable into SqliteHelper.MSSQLToSqlite, and the
 * first failed copy ends the method with false, so no later table is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Collections;
using Model;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 进销存 Top98-3 接口
    /// </summary>
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        #region 初始化接口临时资料

        /// <summary>
        /// 初始化物料全量数据
        /// </summary>
        /// <param name="DbName">当前本地库名</param>
        /// <param name="connectstr">当前连接字符串</param>
        /// <param name="typeid">类型</param>
        /// <param name="EditionName">版本名称</param>
        /// <param name="xiwamaxnumber">每次传入数据量</param>
        /// <param name="TN">要保存的表名 TableName</param>
        /// <returns>是否成功</returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            #region 其他变量
            // A null table list is replaced by the list from HelpToolsDAL.GetDictionaryClear, so
            // every later Contains test runs against a real list. When the caller passes its own
            // list, that same object is read and changed below.
            if (TN == null)
            {
                TN = HelpToolsDAL.GetDictionaryClear();
            }
            // maxnumber is used only as the running row offset for the paged TPD_DAEntry copy.
            // success holds the result of the latest step.
            int maxnumber = 0;
            bool success = true;
            #endregion
            #region 判断是否获取系统资料成功
            // The clearing step runs only when "tbStockInfo" was requested. It is the only place
            // typeid and xiwamaxnumber are used.
            if (TN.Contains("tbStockInfo"))
            {
                success = Belrator_PriceType_ClearFillData(DbName, typeid, xiwamaxnumber);
                if (TN.Contains("tbStockInfo"))
                {
                    // Removing the entry changes the ArrayList the caller handed in, so a caller
                    // that reuses it will skip clearing on the next call. The removal comes before
                    // the result check, so the entry is dropped even when clearing failed.
                    TN.Remove("tbStockInfo");
                }
                if (success == false)
                {
                    return false;
                }
            }
            #endregion
            // One DataTable variable is reassigned for every query, and each result is written to
            // SQLite before the next query replaces it.
            DataTable SqlList = new DataTable();
            // The edition name picks the set of tables. An exact match with
            // PhoneInterfaceDic.PriceType_WJ_SAT takes the SAT path. Every other edition,
            // including an unknown one, takes the SalesPert path. A null EditionName throws here.
            if (EditionName.Equals(PhoneInterfaceDic.PriceType_WJ_SAT))
            {
                // The SAT base table comes from the generic single-table query driven by an
                // MDB_SEAT helper instance and is stored in SQLite as "tbSAT".
                SqlList = DBTablePackageDAL.QueryDataTableAxtOne(new MDB_SEAT_MSSQLHelper(), DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "tbSAT", connectstr);
                if (success == false)
                {
                    return false;
                }
                // This copy and the ten after it run unconditionally for the SAT edition, each
                // with a fixed target table. Some target names are shortened forms of the query
                // method name, such as "GetInvList_TPD_DA_AS_Not_None_Sales_Out", so SQLite
                // readers must use the target names.
                SqlList = MDB_INV_MSSQLHelper.GetInvList(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "Sold_Amount_New", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_SEAT_MSSQLHelper.GetIsTax(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "tbIsTax", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvSingleMinList(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "InvSingleMinList", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_INV_SaleOrder_None_SalesOutNum_Record_None_SalesOut(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_INV_SaleOrder_None_SalesOutNum_Record_None_SalesOut", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_INV_SaleOrder_SalesOutNum_Record_None_SalesOut(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_INV_SaleOrder_SalesOutNum_Record_None_SalesOut", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_TPD_DeliveryApply_AuditStatus_Not_None_Sales_Out(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_TPD_DA_AS_Not_None_Sales_Out", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_T_SEC_Stock_Online(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_T_SEC_Stock_Online", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_T_SEC_Stock_Online_Not_CompleteFlag(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_T_SEC_Stock_Online_NotCompleteFlag", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_T_SA_LPReceipt_None_PushFlag(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_T_SA_LPReceipt_None_PushFlag", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_T_SA_LoanLoss_None_PushFlag(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_T_SA_LoanLoss_None_PushFlag", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_INV_MSSQLHelper.GetInvList_T_SA_Loan_None_PushFlag(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "GetInvList_T_SA_Loan_None_PushFlag", connectstr);
                if (success == false)
                {
                    return false;
                }
                // From here on each SAT table is copied only when its exact SQLite table name is
                // in TN, so callers choose the optional tables by listing those names.
                if (TN.Contains("INV_NOLOSS_LOANPRINTNUM"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_INV_NOLOSS_LOANPRINTNUM(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "INV_NOLOSS_LOANPRINTNUM", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("INV_SALE_ORDER"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_INV_SALE_ORDER(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "INV_SALE_ORDER", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("T_PC_GiftOut"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_T_PC_GiftOut(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "T_PC_GiftOut", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("INV_SIXIAN_DELIVERY"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_INV_SIXIAN_DELIVERY(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "INV_SIXIAN_DELIVERY", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                // TPD_DAEntry is copied in pages rather than by one query. Each call passes a null
                // edition and the current offset, and the loop ends only when a page comes back
                // with no rows.
                if (TN.Contains("TPD_DAEntry"))
                {
                    maxnumber = 0;
                    while (true)
                    {
                        // For example, the first pass asks with offset 0 and the next with 1000.
                        // If the third request, at 2000, is empty, the loop stops after writing
                        // two pages. A failed write of any page returns false, and pages already
                        // written stay in SQLite.
                        SqlList = MDB_INV_MSSQLHelper.GetInvList_TPD_DAEntry(this, DbName, null, maxnumber);
                        if (SqlList.Rows.Count > 0)
                        {
                            success = SqliteHelper.MSSQLToSqlite(SqlList, "TPD_DAEntry", connectstr);
                            if (success == false)
                            {
                                return false;
                            }
                            // The offset advances by a fixed 1000 after each non-empty page,
                            // whatever the number of rows that page held.
                            maxnumber = maxnumber + 1000;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                if (TN.Contains("Lotus_StandardTopInfo"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_Lotus_StandardTopInfo(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "Lotus_StandardTopInfo", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("W_Top5_Entry"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_W_Top5_Entry(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "W_Top5_Entry", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("Sale_DeliveryApply_History"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_Sale_DeliveryApply_History(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "Sale_DeliveryApply_History", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("PC_InvRelation"))
                {
                    SqlList = MDB_INV_MSSQLHelper.GetInvList_PC_InvRelation(this, DbName, EditionName);
                    success = SqliteHelper.MSSQLToSqlite(SqlList, "PC_InvRelation", connectstr);
                    if (success == false)
                    {
                        return false;
                    }
                }
                // Reaching this point means every SAT copy that ran succeeded.
                success = true;

            }
            else
            {
                // For non-SAT editions only three tables are filled: the SalesPert base table, the
                // shared "Sold_Amount_New" inventory list, and the tax flags. The tax flags come
                // from the SalesPert helper rather than the SAT one.
                SqlList = DBTablePackageDAL.QueryDataTableAxtOne(new MDB_SALESPERT_MSSQLHelper(), DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "tb_SalesPert", connectstr);
                if (success == false)
                {
                    return false;
                }
                // Both edition paths write the same inventory query to "Sold_Amount_New", so
                // readers of that table need not know the edition.
                SqlList = MDB_INV_MSSQLHelper.GetInvList(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "Sold_Amount_New", connectstr);
                if (success == false)
                {
                    return false;
                }
                SqlList = MDB_SALESPERT_MSSQLHelper.GetIsTax(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "tbIsTax", connectstr);
                if (success == false)
                {
                    return false;
                }
            }
            // These two optional tables are checked after either edition path, so they are filled
            // for both editions whenever they are named in TN.
            if (TN.Contains("Sale_ViewReports"))
            {
                SqlList = MDB_INV_MSSQLHelper.GetInvList_Sale_ViewReports(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "Sale_ViewReports", connectstr);
                if (success == false)
                {
                    return false;
                }
            }
            if (TN.Contains("T_SA_OutStock_Online"))
            {
                SqlList = MDB_INV_MSSQLHelper.GetInvList_T_SA_OutStock_Online(this, DbName, EditionName);
                success = SqliteHelper.MSSQLToSqlite(SqlList, "T_SA_OutStock_Online", connectstr);
                if (success == false)
                {
                    return false;
                }
            }
            // The method returns true only after every attempted copy succeeded. A list whose
            // optional names match nothing still yields true once the mandatory tables are
            // written.
            return true;
        }
        #endregion
    }
}
