/*
 * Holds only getters that throw: each read builds an exception through NotInRepo.Text and throws
 * it, so code reaching any of these properties stops at that read with no SQL produced. Nothing is
 * cached, so every read throws again.
 */
namespace DBUtility.TabelEntity
{
    /// <summary>
    /// SQL format strings of the rights-group pages. Their text is not in this repository: each
    /// fails naming itself.
    /// </summary>
    public static class DBCommonInfo
    {
        /// <summary>
        /// Each getter passes its own class-qualified name; keep that string in step when renaming
        /// or adding a property.
        /// </summary>
        public static string SQLFormatWLTRightsGroupLikeAndPageQuery { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatWLTRightsGroupLikeAndPageQuery"); } }
        public static string SQLFormatWLTRightsGroupTotalCount { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatWLTRightsGroupTotalCount"); } }
        public static string SQLFormatLimitExistLimitGroup { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatLimitExistLimitGroup"); } }
        public static string SQLFormatLimitEditLimitGroup { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatLimitEditLimitGroup"); } }
        public static string SQLFormatLimitAddLimitGroup { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatLimitAddLimitGroup"); } }
        public static string SQLFormatLimitUpdateRightsGroup { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatLimitUpdateRightsGroup"); } }
        public static string SQLFormatLimitExistEditLimitGroup { get { throw NotInRepo.Text("DBCommonInfo.SQLFormatLimitExistEditLimitGroup"); } }
    }
}
