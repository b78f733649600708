/*
 * Holds two static helpers. Tools.CarLoadMapBtypeCondition always throws.
 * common.GetDataBaseConnStr resolves an account set name through DbConnectionProvider.
 */
namespace DBUtility.WEBEditionName
{
    internal static class BaseEdition
    {
        internal static class Tools
        {
            /// <summary>The conditions of PunchListQuery's carload-customer map; their rule is not in this repository.</summary>
            public static string CarLoadMapBtypeCondition(BaseWEBEditionName edition, Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, out string FixedCondtion, out string addFunction, string DBName)
            {
                // The throw comes before any assignment, so callers never receive FixedCondtion,
                // addFunction or a return value.
                throw NotInRepository.Rule("BaseEdition.Tools.CarLoadMapBtypeCondition");
            }
        }

        internal static class common
        {
            public static string GetDataBaseConnStr(string DBName)
            {
                return DbConnectionProvider.Resolve(DBName);
            }
        }
    }
}
