/*
 * Builds the bill-report query's parameter object; Invoke is a second entry point to the same
 * builder.
 */
namespace Holders
{
    /// <summary>The bill-report query's parameter object (Dapper reads its property names).</summary>
    public static class BillReportQueryParams
    {
        /// <summary>
        /// filter keeps its lower-case name as the property, while the other four arguments get
        /// Pascal-case property names.
        /// </summary>
        public static object Create(string modelName, string billType, string billHeadId, string payment, string filter) => new { ModelName = modelName, BillType = billType, BillHeadID = billHeadId, Payment = payment, filter };

        public static object Invoke(string modelName, string billType, string billHeadId, string payment, string filter) => Create(modelName, billType, billHeadId, payment, filter);
    }
}
