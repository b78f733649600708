/*
 * Groups the SQL text pieces of several reports into nested static classes, one per report plus
 * Common for shared pieces. Every member calls NotInRepository with a key made of "view.", the
 * nested class name and the member name. So the same member name in two classes (GetCountSql,
 * WhereSql_1) still reads a distinct key, and nothing is cached between reads.
 */
using System.Collections.Generic;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of ElvaRex_3's sales, payment, share-account and dispatch-detail views; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class view
    {
        /// <summary>
        /// Common holds separators and replacement texts rather than whole queries; ReplaceOld and
        /// ReplaceNew are separate keys, read independently.
        /// </summary>
        internal static class Common
        {
            public static string EndFilter { get { return NotInRepository.Text("view.Common.EndFilter"); } }

            public static string EndValue { get { return NotInRepository.Text("view.Common.EndValue"); } }

            public static string IdSeparator { get { return NotInRepository.Text("view.Common.IdSeparator"); } }

            public static string ReplaceNew { get { return NotInRepository.Text("view.Common.ReplaceNew"); } }

            public static string ReplaceOld { get { return NotInRepository.Text("view.Common.ReplaceOld"); } }
        }

        /// <summary>
        /// DispatchDetail pairs one list query with three numbered where pieces.
        /// </summary>
        internal static class DispatchDetail
        {
            public static string GetDetailDispatchList { get { return NotInRepository.Text("view.DispatchDetail.GetDetailDispatchList"); } }

            public static string WhereSql_1 { get { return NotInRepository.Text("view.DispatchDetail.WhereSql_1"); } }

            public static string WhereSql_2 { get { return NotInRepository.Text("view.DispatchDetail.WhereSql_2"); } }

            public static string WhereSql_3 { get { return NotInRepository.Text("view.DispatchDetail.WhereSql_3"); } }
        }

        /// <summary>
        /// GraspPay splits paging into a count text and a page text; WhereSql_2 and WhereSql_4 each
        /// have a matching End piece, while 1 and 3 have none.
        /// </summary>
        internal static class GraspPay
        {
            public static string GetCountSql { get { return NotInRepository.Text("view.GraspPay.GetCountSql"); } }

            public static string GetPageSql { get { return NotInRepository.Text("view.GraspPay.GetPageSql"); } }

            public static string WhereSql_1 { get { return NotInRepository.Text("view.GraspPay.WhereSql_1"); } }

            public static string WhereSql_2 { get { return NotInRepository.Text("view.GraspPay.WhereSql_2"); } }

            public static string WhereSql_2End { get { return NotInRepository.Text("view.GraspPay.WhereSql_2End"); } }

            public static string WhereSql_3 { get { return NotInRepository.Text("view.GraspPay.WhereSql_3"); } }

            public static string WhereSql_4 { get { return NotInRepository.Text("view.GraspPay.WhereSql_4"); } }

            public static string WhereSql_4End { get { return NotInRepository.Text("view.GraspPay.WhereSql_4End"); } }
        }

        /// <summary>
        /// Sales mixes text getters with one method.
        /// </summary>
        internal static class Sales
        {
            /// <summary>
            /// Goes through Value&lt;List&lt;string[]&gt;&gt; instead of Text, and because it is a
            /// method, callers must invoke it with parentheses.
            /// </summary>
            public static List<string[]> GetHiddenColumn_4() { return NotInRepository.Value<List<string[]>>("view.Sales.GetHiddenColumn_4"); }

            public static string GetSelect { get { return NotInRepository.Text("view.Sales.GetSelect"); } }

            public static string GetSelect_1 { get { return NotInRepository.Text("view.Sales.GetSelect_1"); } }
        }

        /// <summary>
        /// ShareAccounts has count, list and sum texts plus eight where pieces; WhereSqlPayStatus,
        /// WhereSqlPayStatus0 and WhereSqlPayStatus1 are three separate keys, as are
        /// WhereSqlBtypeID and WhereSqlBtypeID_1.
        /// </summary>
        internal static class ShareAccounts
        {
            public static string GetCountSql { get { return NotInRepository.Text("view.ShareAccounts.GetCountSql"); } }

            public static string GetListStockSql { get { return NotInRepository.Text("view.ShareAccounts.GetListStockSql"); } }

            public static string GetSumSql { get { return NotInRepository.Text("view.ShareAccounts.GetSumSql"); } }

            public static string WhereSql { get { return NotInRepository.Text("view.ShareAccounts.WhereSql"); } }

            public static string WhereSqlBtypeID { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlBtypeID"); } }

            public static string WhereSqlBtypeID_1 { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlBtypeID_1"); } }

            public static string WhereSqlPayDate { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlPayDate"); } }

            public static string WhereSqlPayStatus { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlPayStatus"); } }

            public static string WhereSqlPayStatus0 { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlPayStatus0"); } }

            public static string WhereSqlPayStatus1 { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlPayStatus1"); } }

            public static string WhereSqlShareUser { get { return NotInRepository.Text("view.ShareAccounts.WhereSqlShareUser"); } }
        }
    }
}
