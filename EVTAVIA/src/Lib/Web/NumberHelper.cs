using System;

namespace EVTAVIA.Controllers
{
    public static class NumberHelper
    {
        /// <summary>The device key cut to the length the ordering service stores: that length is not in this repository.</summary>
        public static string LimitLength(string value)
        {
            throw new NotSupportedException("NumberHelper.LimitLength: the stored key length is not in this repository");
        }
    }
}
