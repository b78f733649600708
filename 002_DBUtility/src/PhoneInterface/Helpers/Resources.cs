namespace DBUtility.PhoneInterface
{
    /// <summary>The program's language resources (hidden text: reading one fails, naming it).</summary>
    internal static class Resources
    {
        internal static class StringLangSaas
        {
            public static string Common_AndSaleOut { get { return NotInRepository.Text("Resources.StringLangSaas.Common_AndSaleOut"); } }
            public static string Common_AndTypeValue { get { return NotInRepository.Text("Resources.StringLangSaas.Common_AndTypeValue"); } }
            public static string Common_BillIDParam { get { return NotInRepository.Text("Resources.StringLangSaas.Common_BillIDParam"); } }
            public static string Common_NullException { get { return NotInRepository.Text("Resources.StringLangSaas.Common_NullException"); } }
            public static string Common_ValueError { get { return NotInRepository.Text("Resources.StringLangSaas.Common_ValueError"); } }
            public static string Common_WhereTypeName { get { return NotInRepository.Text("Resources.StringLangSaas.Common_WhereTypeName"); } }
            public static string General_Fail { get { return NotInRepository.Text("Resources.StringLangSaas.General_Fail"); } }
            public static string General_NotExist { get { return NotInRepository.Text("Resources.StringLangSaas.General_NotExist"); } }
            public static string General_Null { get { return NotInRepository.Text("Resources.StringLangSaas.General_Null"); } }
            public static string General_Succeed { get { return NotInRepository.Text("Resources.StringLangSaas.General_Succeed"); } }
            public static string JuHe_AddressChanlErr { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_AddressChanlErr"); } }
            public static string JuHe_AddressDeleteFail { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_AddressDeleteFail"); } }
            public static string JuHe_AddressDeleteSucc { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_AddressDeleteSucc"); } }
            public static string JuHe_DefaultAddressModify { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_DefaultAddressModify"); } }
            public static string JuHe_ExitsAddressModify { get { return NotInRepository.Text("Resources.StringLangSaas.JuHe_ExitsAddressModify"); } }
            public static string ResCode_ErrorCode { get { return NotInRepository.Text("Resources.StringLangSaas.ResCode_ErrorCode"); } }
            public static string ResCode_SuccessCode { get { return NotInRepository.Text("Resources.StringLangSaas.ResCode_SuccessCode"); } }
        }
    }
}
