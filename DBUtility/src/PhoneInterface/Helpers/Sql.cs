/*
 * Holds twenty-two string properties plus a nested ERPPhoneSql class, and each getter passes its
 * dotted path to NotInRepository.Text. The one method throws on every call. This class differs
 * from SQL in the same namespace only by letter case, and C# treats the two as separate types.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// SQL texts and keys of the bill-collection and sign queries (hidden text: not in this
    /// repository, so reading one fails, naming it).
    /// </summary>
    internal static class Sql
    {
        /// <summary>
        /// The two AppendFilterBillID texts have keys that differ only in their ending, ByDetailID
        /// versus ByOrderID; take care to pick the right one.
        /// </summary>
        public static string AppendFilterBillIDByDetailID { get { return NotInRepository.Text("Sql.AppendFilterBillIDByDetailID"); } }
        public static string AppendFilterBillIDByOrderID { get { return NotInRepository.Text("Sql.AppendFilterBillIDByOrderID"); } }
        /// <summary>
        /// The BillCollection properties (Declare, SqlBegin, Insert, Update and their separators
        /// and ends) are separate texts. A caller that assembles a statement from them decides
        /// their order, and none of them is joined to another here.
        /// </summary>
        public static string BillCollectionInsertClient { get { return NotInRepository.Text("Sql.BillCollectionInsertClient"); } }
        public static string BillCollectionInsertEnd { get { return NotInRepository.Text("Sql.BillCollectionInsertEnd"); } }
        public static string BillCollectionInsertMoney { get { return NotInRepository.Text("Sql.BillCollectionInsertMoney"); } }
        public static string BillCollectionInsertSeparator { get { return NotInRepository.Text("Sql.BillCollectionInsertSeparator"); } }
        public static string BillCollectionSqlBegin { get { return NotInRepository.Text("Sql.BillCollectionSqlBegin"); } }
        public static string BillCollectionSqlDeclare { get { return NotInRepository.Text("Sql.BillCollectionSqlDeclare"); } }
        public static string BillCollectionUpdateClient { get { return NotInRepository.Text("Sql.BillCollectionUpdateClient"); } }
        public static string BillCollectionUpdateMoney { get { return NotInRepository.Text("Sql.BillCollectionUpdateMoney"); } }
        public static string BillCollectionUpdateWhere { get { return NotInRepository.Text("Sql.BillCollectionUpdateWhere"); } }
        public static string GetCollectionSalesOrderSql { get { return NotInRepository.Text("Sql.GetCollectionSalesOrderSql"); } }
        public static string LocalExceptionSituation { get { return NotInRepository.Text("Sql.LocalExceptionSituation"); } }
        /// <summary>
        /// SignDetailKey, SignListKey and SignMainKey sit beside the SqlByGetTheSign queries but
        /// are read through the same Text helper as the SQL texts.
        /// </summary>
        public static string SignDetailKey { get { return NotInRepository.Text("Sql.SignDetailKey"); } }
        public static string SignListKey { get { return NotInRepository.Text("Sql.SignListKey"); } }
        public static string SignMainKey { get { return NotInRepository.Text("Sql.SignMainKey"); } }
        public static string SqlByGetTheSignDetailData { get { return NotInRepository.Text("Sql.SqlByGetTheSignDetailData"); } }
        public static string SqlByGetTheSignGoodsData { get { return NotInRepository.Text("Sql.SqlByGetTheSignGoodsData"); } }
        public static string SqlByGetTheSignListData { get { return NotInRepository.Text("Sql.SqlByGetTheSignListData"); } }
        /// <summary>
        /// The True and False variants are two separate keys, so code that picks between them by
        /// outcome must read the matching property.
        /// </summary>
        public static string TheBillCollectionTotalIsUpdatedSuccessfullyFalse { get { return NotInRepository.Text("Sql.TheBillCollectionTotalIsUpdatedSuccessfullyFalse"); } }
        public static string TheBillCollectionTotalIsUpdatedSuccessfullyTrue { get { return NotInRepository.Text("Sql.TheBillCollectionTotalIsUpdatedSuccessfullyTrue"); } }
        public static string UpdateSuccessOperationTime { get { return NotInRepository.Text("Sql.UpdateSuccessOperationTime"); } }

        /// <summary>
        /// The key includes the nested class name, "Sql.ERPPhoneSql.", so it never clashes with a
        /// property on the outer class.
        /// </summary>
        internal static class ERPPhoneSql
        {
            public static string GetBTypeARAPTotalBalance { get { return NotInRepository.Text("Sql.ERPPhoneSql.GetBTypeARAPTotalBalance"); } }
        }

        /// <summary>The account-set condition of the receivable/payable check (its SQL is not in this repository).</summary>
        public static string GetCheckApArStrSqlWhereOrg(string searchCode, string dbName)
        {
            // The throw is the whole body, so the method never returns a condition, whatever
            // searchCode and dbName hold.
            throw NotInRepository.Rule("Sql.GetCheckApArStrSqlWhereOrg");
        }
    }
}
