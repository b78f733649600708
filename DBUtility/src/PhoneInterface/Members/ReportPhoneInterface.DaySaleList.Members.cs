/*
 * Eleven private string-returning helpers of ReportPhoneInterface take a GetDaySalePTypeList
 * model, a company code or plain strings, and none touches its arguments before throwing with a
 * label of class and method name.
 */
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The SQL parts of the computer edition's day-sale list (ReportPhoneInterface.DaySaleList.cs): each
    /// builds one filter or join for the company's settings; how they are built is not in this
    /// repository, so each fails, naming itself.
    /// </summary>
    partial class ReportPhoneInterface
    {
        private string CheckInfoPtype(GetDaySalePTypeList model) { throw NotInRepository.Rule("ReportPhoneInterface.CheckInfoPtype"); }
        private string GetIdList(string customerCode, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.GetIdList"); }
        private string GetStrChildOrHeadquarter(string display, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.GetStrChildOrHeadquarter"); }
        /// <summary>
        /// The five Join helpers share the signature (model, companyCode) and differ only in the
        /// label they throw with.
        /// </summary>
        private string JoinISPtype(GetDaySalePTypeList model, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.JoinISPtype"); }
        private string JoinBasicData(GetDaySalePTypeList model, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.JoinBasicData"); }
        private string JoinIsVendor(GetDaySalePTypeList model, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.JoinIsVendor"); }
        private string JoinIsCustomer(GetDaySalePTypeList model, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.JoinIsCustomer"); }
        private string JoinCustomTypeID(GetDaySalePTypeList model, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.JoinCustomTypeID"); }
        /// <summary>
        /// GetClassNos and GetClassKNList each take one string and the company code; null or empty
        /// inputs reach the same throw.
        /// </summary>
        private string GetClassNos(string classes, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.GetClassNos"); }
        private string GetClassKNList(string parentCode, string companyCode) { throw NotInRepository.Rule("ReportPhoneInterface.GetClassKNList"); }
        /// <summary>
        /// This is the widest helper, taking a search text, the model, two condition strings,
        /// classNos and one more string, all left unread because the throw comes first.
        /// </summary>
        private string GetJoinSql(string search, GetDaySalePTypeList model, string dtCondition, string calcCondition, string classNos, string other) { throw NotInRepository.Rule("ReportPhoneInterface.GetJoinSql"); }
    }
}
