/*
 * The promo-price display setting as an int; reading it throws Lacking.Of's exception.
 */
namespace EVTAVIA.Controllers
{
    public static class WLTConfig
    {
        public static int ifShowPromoPrice { get { throw Lacking.Of("WLTConfig.ifShowPromoPrice"); } }
    }
}
