using System.Collections.Generic;
using System.Linq;

namespace EVTAVIA.Controllers
{
    public static class FunRelatedBus
    {
        /// <summary>The values joined with commas, each between quote: 'a','b'.</summary>
        public static string JsonToTabString<T>(IEnumerable<T> values, string quote)
        {
            return string.Join(",", values.Select(v => quote + v + quote));
        }
    }
}
