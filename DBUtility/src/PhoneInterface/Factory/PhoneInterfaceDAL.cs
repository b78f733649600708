using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace DBUtility
{
    /// <summary>
    /// The BLL's way into an edition's audit and account-total queries: each call hands on to the
    /// same member of the BasePhoneInterface that PhoneInterFactory made for the request.
    /// </summary>
    public static class PhoneInterfaceDAL
    {
        /// <summary>Prefix of the summed columns of the account-total detail (none: the columns are summed as named).</summary>
        public const string T_ST_StockValueMonthly = "";

        public static DataTable GetATypeTotalReport(BasePhoneInterface phone, GetATypeTotalReportRootObject model)
        {
            return phone.GetATypeTotalReport(model);
        }

        public static DataTable GetATypeTotalDetailReport(BasePhoneInterface phone, GetATypeTotalDetailReportRootObject model)
        {
            return phone.GetATypeTotalDetailList(model);
        }

        /// <summary>The bills waiting for this user's approval.</summary>
        public static DataTable GetNeedApprovedBill(BasePhoneInterface phone, GetBillDateorPersonRootObject model)
        {
            return phone.GetBillDateorPerson(model);
        }

        /// <summary>The audit records of one bill.</summary>
        public static DataTable GetOneBillDAL(BasePhoneInterface phone, string DbName, string STypeID_, string OperatorId, string BillNumberId, string billtype)
        {
            return phone.IsAndits(DbName, STypeID_, OperatorId, BillNumberId, billtype);
        }

        /// <summary>A bill table as the BLL hands it on: never null, named "Approve".</summary>
        public static DataTable GetOneBill(DataTable bill)
        {
            DataTable result = bill ?? new DataTable();
            result.TableName = "Approve";
            return result;
        }

        public static bool SaveReviewStatus(BasePhoneInterface phone, string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string billtype, string strReturnBillCode, GetReviewRootObject model)
        {
            return phone.GetReview(DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, billtype, strReturnBillCode, model);
        }

        public static bool IsAudit(BasePhoneInterface phone, string DbName, string STypeID_, string OperatorId, string BillNumberId, string billtype, string AudExplain)
        {
            return phone.IsAudit(DbName, STypeID_, OperatorId, BillNumberId, billtype, AudExplain);
        }

        public static bool IsAudit(BasePhoneInterface phone, string DbName, string billtype)
        {
            return phone.IsAudit(DbName, billtype);
        }

        public static DataTable GetAuditBillQty(BasePhoneInterface phone, GetAuditBillQty model)
        {
            return phone.GetAuditBillQty(model);
        }

        /// <summary>The code a new base-information record gets by the account set's code rule (the rule is not in this repository).</summary>
        public static string GetBaseInfoCodeRule(BasePhoneInterface phone, string codeType, string baseInfoId, string parentId)
        {
            throw NotInRepository.Rule("PhoneInterfaceDAL.GetBaseInfoCodeRule");
        }
    }
}
