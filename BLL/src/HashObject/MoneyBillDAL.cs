/*
 * Thin static wrappers that pass expense-bill requests to the edition class the caller supplies
 * and return its result. The edition's code, message and return id or bill count come back to the
 * caller through out parameters.
 */
using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace RALMEVEL.HashObject
{
    /// <summary>The expense-bill calls of the edition class: submit, lists and status.</summary>
    public static class MoneyBillDAL
    {
        public static void SubmitMoneyBill(BasePhoneInterface bpi, SubmitMoneyBillModel model, out string code, out string message, out string returnId)
        {
            // The outs start as empty strings so they can be passed on by ref; any value the
            // edition leaves unset reaches the caller as "".
            code = message = returnId = "";
            bpi.SubmitMoneyBill(model, ref code, ref message, ref returnId);
        }

        public static DataTable GetMoneyBillList(BasePhoneInterface bpi, GetMoneyBillListModel model)
        {
            return bpi.GetMoneyBillList(model);
        }

        public static DataTable GetMySubmitOrApprovalMoneyBillList(BasePhoneInterface bpi, CostApprovalRequestModel model, out string code, out string message, out string billCount)
        {
            code = message = billCount = "";
            // Served by the edition's cost-approval list, which fills code, message and billCount
            // by ref.
            return bpi.GetCostApprovalList(model, ref code, ref message, ref billCount);
        }

        public static DataTable GetMoneyBillStatus(BasePhoneInterface bpi, BillStatusRequestModel model, out string code, out string message, out string billCount)
        {
            code = message = billCount = "";
            return bpi.GetMoneyBillStatus(model, ref code, ref message, ref billCount);
        }
    }
}
