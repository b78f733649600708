/*
 * Nests the commodity-list text lookups under an ERPA8top_98_3 class. Each method passes a fixed
 * key to NotInRepository.Text.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of ERPA8Top_98_3's commodity lists; not in this repository, each fails naming itself.</summary>
    internal static class CreateSQLText
    {
        /// <summary>
        /// A static holder: its methods share no state and can be called in any order.
        /// </summary>
        internal static class ERPA8top_98_3
        {
            public static string GetCommodityInfoCount(string where) { return NotInRepository.Text("CreateSQLText.ERPA8top_98_3.GetCommodityInfoCount"); }
            /// <summary>
            /// The page text and the count text come from two separate keys and are looked up
            /// independently.
            /// </summary>
            public static string GetCommoditiesInfo(int pagesize, string where, int page) { return NotInRepository.Text("CreateSQLText.ERPA8top_98_3.GetCommoditiesInfo"); }
            public static string GetWLTCommoditiesTreeList(string typeId) { return NotInRepository.Text("CreateSQLText.ERPA8top_98_3.GetWLTCommoditiesTreeList"); }
        }
    }
}
