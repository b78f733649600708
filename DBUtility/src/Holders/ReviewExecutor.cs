using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.GetReview), without virtual dispatch.</summary>
    public static class ReviewExecutor
    {
        internal static bool Invoke(BillDataAccess self, string dbName, string sTypeId, string operatorId, string nBillId, string audStat, string audExplain, string billIndexType, string returnBillCode, GetReviewRootObject model) =>
            BaseCall.Invoke<bool>(typeof(BaseBillAccess), "GetReview", self, dbName, sTypeId, operatorId, nBillId, audStat, audExplain, billIndexType, returnBillCode, model);
    }
}
