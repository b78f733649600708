/*
 * Groups the order report's SQL fragments as read-only static properties three classes deep, so
 * callers reach each one through MODEL.PhoneInterface.GetOrderReportOfBTypeSql and the fragment's
 * name. Each getter hands NotInRepository.Text its own dotted path and keeps nothing, so every
 * read, a repeated one too, calls Text anew.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The order report's SQL texts (hidden text: reading one fails, naming it).</summary>
    internal static class MODEL
    {
        /// <summary>
        /// Inside MODEL, an unqualified PhoneInterface resolves to this nested class, not to the
        /// enclosing namespace DBUtility.PhoneInterface.
        /// </summary>
        internal static class PhoneInterface
        {
            internal static class GetOrderReportOfBTypeSql
            {
                /// <summary>
                /// Each path string must match its property's location, since that string alone
                /// identifies which fragment was read.
                /// </summary>
                public static string CategoryContentSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.CategoryContentSql"); } }
                public static string CategoryWhereSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.CategoryWhereSql"); } }
                public static string OffsetSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OffsetSql"); } }
                public static string OrderCategoryContentSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderCategoryContentSql"); } }
                public static string OrderStatisticsSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderStatisticsSql"); } }
                public static string OrderTypeSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.OrderTypeSql"); } }
                public static string ReachStatisticsSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.ReachStatisticsSql"); } }
                public static string ResultSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.ResultSql"); } }
                public static string SubWhereSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SubWhereSql"); } }
                public static string SumQtyTempSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.SumQtyTempSql"); } }
                public static string UnReachStatisticsSql { get { return NotInRepository.Text("MODEL.PhoneInterface.GetOrderReportOfBTypeSql.UnReachStatisticsSql"); } }
            }
        }
    }
}
