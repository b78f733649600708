/*
 * Every getter is evaluated on each read with no cached value, so a getter that fails does so at
 * every read, not just the first.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The program's language resources: the messages and result codes their names tell; the SQL texts and the messages whose wording is not told are not in this repository (reading one fails, naming it).</summary>
    internal static class Resources
    {
        internal static class StringLangSaas
        {
            /// <summary>
            /// Reading this or any other NotInRepository.Text getter here fails at the read, before
            /// its text can be put into a SQL statement or a reply.
            /// </summary>
            public static string Common_AndSaleOut { get { return NotInRepository.Text("Resources.StringLangSaas.Common_AndSaleOut"); } }
            public static string Common_AndTypeValue { get { return NotInRepository.Text("Resources.StringLangSaas.Common_AndTypeValue"); } }
            public static string Common_BillIDParam { get { return NotInRepository.Text("Resources.StringLangSaas.Common_BillIDParam"); } }
            public static string Common_NullException { get { return "空异常"; } }
            /// <summary>
            /// Ends in a full-width colon, so text appended directly after it reads as the detail.
            /// </summary>
            public static string Common_ValueError { get { return "取值出错："; } }
            public static string Common_WhereTypeName { get { return NotInRepository.Text("Resources.StringLangSaas.Common_WhereTypeName"); } }
            public static string General_Fail { get { return "失败"; } }
            public static string General_NotExist { get { return "不存在"; } }
            /// <summary>
            /// Returns an empty string, not null, so callers can concatenate or compare it without
            /// a null check.
            /// </summary>
            public static string General_Null { get { return ""; } }
            public static string General_Succeed { get { return "成功"; } }
            public static string JuHe_AddressChanlErr { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_AddressChanlErr"); } }
            public static string JuHe_AddressDeleteFail { get { return "地址删除失败"; } }
            public static string JuHe_AddressDeleteSucc { get { return "地址删除成功"; } }
            public static string JuHe_DefaultAddressModify { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_DefaultAddressModify"); } }
            public static string JuHe_ExitsAddressModify { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_ExitsAddressModify"); } }
            /// <summary>
            /// Error is "1" and success is "0", both as strings, matching ResCodeMess and
            /// Pubilc.Flag but the reverse of ResultCode's integers (1 success, 0 fail); compare
            /// each reply against the right set.
            /// </summary>
            public static string ResCode_ErrorCode { get { return "1"; } }
            public static string ResCode_SuccessCode { get { return "0"; } }
        }
    }
}
