namespace DBUtility.WEBEditionName
{
    /// <summary>WebEditionQueryProvider's carload bill rows.</summary>
    internal static class MainHelper
    {
        /// <summary>The carload bill table from the selected row and the bill's parameters; the rule is not in this repository.</summary>
        public static System.Data.DataTable Integration(System.Data.DataRow row, object parameters)
        {
            throw NotInRepository.Rule("MainHelper.Integration");
        }
    }
}
