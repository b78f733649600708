namespace DBUtility.WEBEditionName
{
    internal static class WEBUtility
    {
        /// <summary>Joins a condition into a where text (with a sub-query prefix); the joining rule is not in this repository.</summary>
        public static string combindStringAnd(string where, string condition, string prefix, params object[] options)
        {
            throw NotInRepository.Rule("WEBUtility.combindStringAnd");
        }
    }
}
