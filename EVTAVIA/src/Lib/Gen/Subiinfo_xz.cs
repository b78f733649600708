/*
 * Two lookups, one from a city id and a value and one giving text from two values; both throw
 * Lacking.Of's exception.
 */
using System;

namespace EVTAVIA.Controllers
{
    public static class Subiinfo_xz
    {
        public static object GetSubiinfo_xz(string cityXId, object value)
        {
            throw Lacking.Of("Subiinfo_xz.GetSubiinfo_xz");
        }

        public static object GetSubiinfo_xz_Text(object value1, object value2)
        {
            throw Lacking.Of("Subiinfo_xz.GetSubiinfo_xz_Text");
        }
    }
}
