namespace DBUtility.PhoneInterface
{
    /// <summary>The amount and quantity conditions of the ERP A8 edition's sales-token report. How a condition is built is not in this repository: it fails, naming itself.</summary>
    internal static class Fun
    {
        public static string QueryData(string kind, string comparisonType, string column, string value)
        {
            throw NotInRepository.Rule("Fun.QueryData");
        }
    }
}
