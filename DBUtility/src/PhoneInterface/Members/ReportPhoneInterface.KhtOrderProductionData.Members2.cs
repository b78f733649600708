namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface
    {
        // The user's label settings and the order parameter of the label queries (not in this repository).
        private string GetJsonString(string userCode) { throw NotInRepository.Rule("ReportPhoneInterface.GetJsonString"); }
        private object GetSqlParms1(string orderId) { throw NotInRepository.Rule("ReportPhoneInterface.GetSqlParms1"); }
    }
}
