using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        // The A8 date correction and POS date the system-time lookup reads and updates.
        private string mDateCorrection = "";
        private string mPosDate = "";

        // The A8 account database, the sub-companies and the company filter of a report request:
        // how they are found is not in this repository.
        private string A8AccountDatabase(object model) { throw NotInRepository.Rule("ERPA8Top_98_3.A8AccountDatabase"); }
        private string GetSubChildCompany(object model) { throw NotInRepository.Rule("ERPA8Top_98_3.GetSubChildCompany"); }
        private string GetAccountNowYear(object model) { throw NotInRepository.Rule("ERPA8Top_98_3.GetAccountNowYear"); }
        private void AddCompanyCodeToSqlWhere(object model, string where) { throw NotInRepository.Rule("ERPA8Top_98_3.AddCompanyCodeToSqlWhere"); }
    }
}
