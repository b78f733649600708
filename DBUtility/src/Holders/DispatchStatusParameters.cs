/*
 * Builds the dispatch-bill status query's parameter object from eight strings; Invoke forwards to
 * CreateParameters, so both return objects of the same shape.
 */
namespace Holders
{
    /// <summary>Dapper parameter object of the dispatch-bill status query (as IxreDex_12_0.DispatchStatusAndCollection.cs builds it).</summary>
    public static class DispatchStatusParameters
    {
        /// <summary>
        /// Property names serve as Dapper's parameter names, for example isFCStatus becomes
        /// IsFCStatus and searchColumnStr becomes SearchColumnStr, so renaming a property changes
        /// which SQL parameter gets the value.
        /// </summary>
        public static object CreateParameters(string dispatchBillNo, string expressCode, string userId, string isSearch, string action, string isOutStorehouse, string isFCStatus, string searchColumnStr)
            => new { DispatchBillNo = dispatchBillNo, ExpressCode = expressCode, UserId = userId, IsSearch = isSearch, Action = action, IsOutStorehouse = isOutStorehouse, IsFCStatus = isFCStatus, SearchColumnStr = searchColumnStr };

        public static object Invoke(string dispatchBillNo, string expressCode, string userId, string isSearch, string action, string isOutStorehouse, string isFCStatus, string searchColumnStr)
            => CreateParameters(dispatchBillNo, expressCode, userId, isSearch, action, isOutStorehouse, isFCStatus, searchColumnStr);
    }
}
