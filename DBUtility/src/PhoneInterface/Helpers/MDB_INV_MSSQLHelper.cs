/*
 * Declares static, stateless readers of the A8 edition's stock and sales tables that all take the
 * calling phone interface, the account-set database name and the edition name, and return a
 * DataTable. Every body throws what NotInRepository.Rule returns, so no caller ever receives a
 * table, empty or otherwise. The text handed to Rule is the method's own qualified name, and that
 * text is what ties an error back to the reader that raised it. Because nothing is shared between
 * them, the readers can be called in any order.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The stock and sales tables of the ERP A8 edition that the price-type download copies into the
    /// phone's local store. Their queries are not in this repository: each fails, naming itself.
    /// </summary>
    internal static class MDB_INV_MSSQLHelper
    {
        /// <summary>
        /// This is the one reader without a suffix. The suffixed readers below keep its exact
        /// parameter list, so a caller moves to another table by changing only the method name.
        /// </summary>
        public static DataTable GetInvList(BasePhoneInterface phone, string dbName, string editionName)
        {
            // Keep this string equal to the class and method name when renaming, or the error will
            // point at a reader that does not exist.
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList");
        }

        public static DataTable GetInvList_INV_NOLOSS_LOANPRINTNUM(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_INV_NOLOSS_LOANPRINTNUM");
        }

        /// <summary>
        /// No argument is checked before the throw, so a null or empty dbName or editionName ends
        /// in the same exception as a valid one, not in an argument error.
        /// </summary>
        public static DataTable GetInvList_INV_SALE_ORDER(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_INV_SALE_ORDER");
        }

        public static DataTable GetInvList_INV_SIXIAN_DELIVERY(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_INV_SIXIAN_DELIVERY");
        }

        /// <summary>
        /// This reader and the next differ in name only by the None_ before SalesOutNum. Each
        /// passes its full name to Rule, so the error tells them apart.
        /// </summary>
        public static DataTable GetInvList_INV_SaleOrder_None_SalesOutNum_Record_None_SalesOut(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_INV_SaleOrder_None_SalesOutNum_Record_None_SalesOut");
        }

        public static DataTable GetInvList_INV_SaleOrder_SalesOutNum_Record_None_SalesOut(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_INV_SaleOrder_SalesOutNum_Record_None_SalesOut");
        }

        public static DataTable GetInvList_Lotus_StandardTopInfo(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_Lotus_StandardTopInfo");
        }

        public static DataTable GetInvList_PC_InvRelation(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_PC_InvRelation");
        }

        public static DataTable GetInvList_Sale_DeliveryApply_History(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_Sale_DeliveryApply_History");
        }

        public static DataTable GetInvList_Sale_ViewReports(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_Sale_ViewReports");
        }

        /// <summary>One page (1000 rows from <paramref name="start"/>) of the delivery-apply entries.</summary>
        public static DataTable GetInvList_TPD_DAEntry(BasePhoneInterface phone, string dbName, string editionName, int start)
        {
            // start is not read before the throw, so zero, a negative value or one past the last
            // row all end the same way. This is the only reader with a paging argument.
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_TPD_DAEntry");
        }

        public static DataTable GetInvList_TPD_DeliveryApply_AuditStatus_Not_None_Sales_Out(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_TPD_DeliveryApply_AuditStatus_Not_None_Sales_Out");
        }

        public static DataTable GetInvList_T_PC_GiftOut(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_PC_GiftOut");
        }

        public static DataTable GetInvList_T_SA_LPReceipt_None_PushFlag(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_SA_LPReceipt_None_PushFlag");
        }

        public static DataTable GetInvList_T_SA_LoanLoss_None_PushFlag(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_SA_LoanLoss_None_PushFlag");
        }

        public static DataTable GetInvList_T_SA_Loan_None_PushFlag(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_SA_Loan_None_PushFlag");
        }

        public static DataTable GetInvList_T_SA_OutStock_Online(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_SA_OutStock_Online");
        }

        public static DataTable GetInvList_T_SEC_Stock_Online(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_SEC_Stock_Online");
        }

        /// <summary>
        /// Differs from the reader above only by the Not_CompleteFlag suffix, which the Rule name
        /// carries as well.
        /// </summary>
        public static DataTable GetInvList_T_SEC_Stock_Online_Not_CompleteFlag(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_T_SEC_Stock_Online_Not_CompleteFlag");
        }

        public static DataTable GetInvList_W_Top5_Entry(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvList_W_Top5_Entry");
        }

        /// <summary>
        /// The only reader whose name lacks the GetInvList prefix; its parameters and outcome match
        /// the others.
        /// </summary>
        public static DataTable GetInvSingleMinList(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_INV_MSSQLHelper.GetInvSingleMinList");
        }
    }
}
