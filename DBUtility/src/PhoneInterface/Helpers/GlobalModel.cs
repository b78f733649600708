namespace DBUtility.PhoneInterface
{
    internal static class GlobalModel
    {
        /// <summary>Order kinds of the report queries (not in this repository: reading one fails, naming it).</summary>
        internal static class DBTypeClass
        {
            public static string OrderTypeSA { get { return NotInRepository.Text("GlobalModel.DBTypeClass.OrderTypeSA"); } }
        }
    }
}
