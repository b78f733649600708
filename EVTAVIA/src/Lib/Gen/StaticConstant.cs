/*
 * The time-slot promotion bill type; reading it throws Lacking.Of's exception.
 */
namespace EVTAVIA.Controllers
{
    public static class StaticConstant
    {
        public static string PromotionBillTypeTimeSlot { get { throw Lacking.Of("StaticConstant.PromotionBillTypeTimeSlot"); } }
    }
}
