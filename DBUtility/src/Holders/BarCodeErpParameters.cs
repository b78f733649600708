/*
 * Packs eleven strings into one parameter object for a barcode procedure call.
 */
namespace Holders
{
    /// <summary>Dapper parameter object of the Bus_BarCodeERPXN procedure call.</summary>
    public static class BarCodeErpParameters
    {
        /// <summary>
        /// Each argument becomes one property; Dapper reads the property names as parameter names,
        /// so renaming a property changes which procedure parameter gets the value.
        /// </summary>
        public static object CreateArguments(string inTime, string techNum, string storeId, string separator, string param5, string taskId, string param7, string param8, string param9, string param10, string param11)
            => new { InTime = inTime, TechNum = techNum, StoreId = storeId, Separator = separator, Param5 = param5, TaskID = taskId, Param7 = param7, Param8 = param8, Param9 = param9, Param10 = param10, Param11 = param11 };
    }
}
