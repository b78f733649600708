/*
 * Get throws what Lacking.Of returns, whatever two objects are passed.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class KeyStringHelper
    {
        public static string Get(object get, object promotionBillInfoCostPrice)
        {
            throw Lacking.Of("KeyStringHelper.Get");
        }
    }
}
