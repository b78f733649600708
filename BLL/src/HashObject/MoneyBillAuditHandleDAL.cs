using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace RALMEVEL.HashObject
{
    /// <summary>The expense-bill audit calls of the edition class, and the push messages of an audit.</summary>
    public static class MoneyBillAuditHandleDAL
    {
        public static DataTable GetMbImage(BasePhoneInterface bpi, GetMbImage_GetMbAuditDetail_SubmitRepealMb model)
        {
            return bpi.GetMoneyBillImage(model);
        }

        public static DataTable GetMoneyBillAuditDetail(BasePhoneInterface bpi, GetMbImage_GetMbAuditDetail_SubmitRepealMb model)
        {
            return bpi.GetMoneyBillAuditDetail(model);
        }

        public static void SubmitRepealMoneyBill(BasePhoneInterface bpi, GetMbImage_GetMbAuditDetail_SubmitRepealMb model, out string code, out string message, out string returnId)
        {
            code = message = returnId = "";
            bpi.SubmitRepealMoneyBill(model, ref code, ref message, ref returnId);
        }

        /// <summary><paramref name="notAudit"/>: whether the audit passed the bill on without approving it.</summary>
        public static void SubmitAuditMoneyBill(BasePhoneInterface bpi, SubmitAuditMoneyBillModel model, out string code, out string message, out string returnId, out bool notAudit)
        {
            code = message = returnId = "";
            notAudit = false;
            bpi.SubmitAuditMoneyBill(model, ref code, ref message, ref returnId, ref notAudit);
        }

        /// <summary>The push message of an expense audit, carrying <paramref name="content"/>.</summary>
        public static Model.Belrator_XGPushModel GetStanderMsgObject(BasePhoneInterface bpi, SubmitAuditMoneyBillModel model, string content)
        {
            Model.Belrator_XGPushModel message = new Model.Belrator_XGPushModel();
            message.DbName = model.DbName;
            message.UserID = model.LoginUserCode;
            message.ReceiverID = model.UserCode;
            message.BillType = model.SHTabName;
            message.BillTypeName = model.SHTabDescribe;
            message.Title = MessageXGDescription.CostAuditTitile;
            message.Content = content;
            return message;
        }

        /// <summary>The receivers of the audit message of the bill <paramref name="returnId"/>.</summary>
        public static string GetMessageXG(BasePhoneInterface bpi, SubmitAuditMoneyBillModel model, string returnId)
        {
            return bpi.GetMessageXG(model, returnId);
        }
    }
}
