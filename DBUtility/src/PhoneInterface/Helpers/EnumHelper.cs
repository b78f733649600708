namespace DBUtility.PhoneInterface
{
    /// <summary>Table and field names (not in this repository: reading one fails, naming it).</summary>
    internal static class EnumHelper
    {
        internal static class TableName
        {
            public static string StockBillTable { get { return NotInRepository.Text("EnumHelper.TableName.StockBillTable"); } }
        }

        internal static class DataBaseFields
        {
            public static string SCTypeName { get { return NotInRepository.Text("EnumHelper.DataBaseFields.SCTypeName"); } }
        }
    }
}
