namespace DBUtility.PhoneInterface
{
    /// <summary>The stock filters of the multi-warehouse (multi-S-type) setting.</summary>
    internal static class PhoneInterfaceFacade
    {
        /// <summary>The part of a stock request the warehouse filter reads.</summary>
        internal sealed class GetPTypeStockQtyObject
        {
            public string BTypeID { get; set; }
            public string lib { get; set; }
            public string ptypeid { get; set; }
            public string StypeID { get; set; }
            public bool WithChild { get; set; }
        }

        internal static class MultiStypeUtility
        {
            /// <summary>The condition on the warehouse column for the user's warehouses (how it is built is not in this repository).</summary>
            public static string GetFillterSql(GetPTypeStockQtyObject request, string column)
            {
                throw NotInRepository.Rule("PhoneInterfaceFacade.MultiStypeUtility.GetFillterSql");
            }
        }
    }
}
