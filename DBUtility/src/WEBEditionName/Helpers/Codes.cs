/*
 * Gathers the loading-place, department and employee query texts and two fixed values on one
 * shared NSTools object reached through Instance(). DateTimeFormat and LikeMark return literals.
 * Every other property passes NotInRepository.Text the key "Codes.NSTools." plus its own name.
 * Each getter runs on every read and stores nothing, so the object holds no state beyond the
 * singleton reference.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts and defaults of the loading-place, department and employee queries; the date format and the LIKE wildcard are what their names say, the texts are not in this repository, so each fails naming itself.</summary>
    internal static class Codes
    {
        /// <summary>
        /// The only field is the static instance, so sharing one object across callers and threads
        /// touches no mutable data.
        /// </summary>
        internal sealed class NSTools
        {
            /// <summary>
            /// Created once when the type initialises, and Instance() returns this same object
            /// every time.
            /// </summary>
            private static readonly NSTools instance = new NSTools();

            public static NSTools Instance()
            {
                return instance;
            }

            public string CYWriteDiffKtype { get { return NotInRepository.Text("Codes.NSTools.CYWriteDiffKtype"); } }

            /// <summary>
            /// Four-digit year, then two-digit month and day, then hours on a 24-hour clock,
            /// minutes and seconds, all zero-padded; ConstantUtils.LongDate_FormatL holds the same
            /// pattern.
            /// </summary>
            public string DateTimeFormat { get { return "yyyy-MM-dd HH:mm:ss"; } }

            public string DefaultETypeID { get { return NotInRepository.Text("Codes.NSTools.DefaultETypeID"); } }

            /// <summary>
            /// Each department text is its own key, so a page text and its matching count text are
            /// two independent lookups.
            /// </summary>
            public string DepartmentSelectPage { get { return NotInRepository.Text("Codes.NSTools.DepartmentSelectPage"); } }

            public string DepartmentWhereNoExistYunNO { get { return NotInRepository.Text("Codes.NSTools.DepartmentWhereNoExistYunNO"); } }

            public string DepartmentWhereNoSno { get { return NotInRepository.Text("Codes.NSTools.DepartmentWhereNoSno"); } }

            public string DepartmentWhereSno { get { return NotInRepository.Text("Codes.NSTools.DepartmentWhereSno"); } }

            public string DepartmentWhereSnoCount { get { return NotInRepository.Text("Codes.NSTools.DepartmentWhereSnoCount"); } }

            public string DepartmentYunNOCount { get { return NotInRepository.Text("Codes.NSTools.DepartmentYunNOCount"); } }

            /// <summary>
            /// The employee texts mirror the department set one for one: a page text, three where
            /// texts and a count.
            /// </summary>
            public string EtypeSelectPage { get { return NotInRepository.Text("Codes.NSTools.EtypeSelectPage"); } }

            public string EtypeWhereNoExistYunNO { get { return NotInRepository.Text("Codes.NSTools.EtypeWhereNoExistYunNO"); } }

            public string EtypeWhereNoSno { get { return NotInRepository.Text("Codes.NSTools.EtypeWhereNoSno"); } }

            public string EtypeWhereSno { get { return NotInRepository.Text("Codes.NSTools.EtypeWhereSno"); } }

            public string EtypeWhereSnoCount { get { return NotInRepository.Text("Codes.NSTools.EtypeWhereSnoCount"); } }

            public string GetYunNOCount { get { return NotInRepository.Text("Codes.NSTools.GetYunNOCount"); } }

            public string KChageID { get { return NotInRepository.Text("Codes.NSTools.KChageID"); } }

            public string KChageIDPage { get { return NotInRepository.Text("Codes.NSTools.KChageIDPage"); } }

            public string KChageIDWhere { get { return NotInRepository.Text("Codes.NSTools.KChageIDWhere"); } }

            public string KChageIDWhere2 { get { return NotInRepository.Text("Codes.NSTools.KChageIDWhere2"); } }

            /// <summary>
            /// Putting this on both sides of a term, as "%" + term + "%", makes a SQL LIKE match
            /// any text that contains the term.
            /// </summary>
            public string LikeMark { get { return "%"; } }

            /// <summary>
            /// The loading-place texts are fetched one property at a time; nothing joins them here.
            /// </summary>
            public string LoadingPlaceIndexSortQueryWhere { get { return NotInRepository.Text("Codes.NSTools.LoadingPlaceIndexSortQueryWhere"); } }

            public string LoadingPlaceKTypeSelect { get { return NotInRepository.Text("Codes.NSTools.LoadingPlaceKTypeSelect"); } }

            public string LoadingPlaceKTypeSelectWhere { get { return NotInRepository.Text("Codes.NSTools.LoadingPlaceKTypeSelectWhere"); } }

            public string LoadingPlaceKTypeSelectWhereEnd { get { return NotInRepository.Text("Codes.NSTools.LoadingPlaceKTypeSelectWhereEnd"); } }

            public string LoadingPlaceLongAndLatSql { get { return NotInRepository.Text("Codes.NSTools.LoadingPlaceLongAndLatSql"); } }

            public string LoadingPlaceLongAndLatWhere2 { get { return NotInRepository.Text("Codes.NSTools.LoadingPlaceLongAndLatWhere2"); } }

            /// <summary>
            /// Like the rest of the properties, this key is looked up again on every read rather
            /// than kept in the instance.
            /// </summary>
            public string SetBelrator_StockExtendInfoInsert { get { return NotInRepository.Text("Codes.NSTools.SetBelrator_StockExtendInfoInsert"); } }
        }
    }
}
