using DBUtility.WEBEditionName;

namespace BLL.CodeMessage
{
    /// <summary>Codes and messages of the customer-card (客户通) API replies.</summary>
    public static class ApiStateCodeMsgClass
    {
        public const string SucceedCode = "0";
        public const string FailedCode = "1";
        /// <summary>The code of a card-system result that succeeded.</summary>
        public const string Succeed = "0";
        /// <summary>The card's token has expired or does not exist.</summary>
        public const string KhtOutOrOfflineCode = "2";
        /// <summary>No card user of that card number.</summary>
        public const string KhtCardUserNotExistCppde = "3";

        public const string SucceedMsg = "Done.";
        public const string FailedMsg = "Failed.";
        public const string NotExistBType = "None of the customer codes exists.";
        public const string ExistIncorrectBtype = "Some customer codes do not exist.";

        /// <summary>The reply code of a card-system result: its own code, SucceedCode when it gave none.</summary>
        public static string KhtResultCode(BaseWEBEditionName.ResultCode resCode)
        {
            return resCode == null ? FailedCode : string.IsNullOrEmpty(resCode.ResCode) ? SucceedCode : resCode.ResCode;
        }

        public static string ResultCodeMsg(BaseWEBEditionName.ResultCode resCode)
        {
            return resCode == null ? FailedMsg : resCode.ResMessage ?? "";
        }
    }
}
