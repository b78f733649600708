using System.Collections;

namespace DBUtility.PhoneInterface
{
    /// <summary>Defaults for the SQLite fill of the phone's offline database.</summary>
    public static class HelpToolsDAL
    {
        /// <summary>
        /// The tables to handle when the caller names none: the stock clear ("tbStockInfo"), which
        /// runs before the basic-data tables are copied.
        /// </summary>
        public static ArrayList GetDictionaryClear()
        {
            return new ArrayList { "tbStockInfo" };
        }
    }
}
