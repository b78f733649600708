using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    /// <summary>The console's texts by key, kept in language resources this repository does not hold: a lookup fails naming the key.</summary>
    public static class LanguageHelper
    {
        public static string GetMessage(string key)
        {
            throw new KeyNotFoundException("LanguageHelper.GetMessage: the text '" + key + "' is not in this repository");
        }
    }
}
