/*
 * Both properties are typed object, and each throws the exception that Lacking.Of builds when it
 * is read.
 */
namespace EVTAVIA.Controllers
{
    public static class CODEMASTERCost
    {
        public static object PromotionBillInfoCostPrice { get { throw Lacking.Of("CODEMASTERCost.PromotionBillInfoCostPrice"); } }

        public static object BguEnableBtnStyle { get { throw Lacking.Of("CODEMASTERCost.BguEnableBtnStyle"); } }
    }
}
