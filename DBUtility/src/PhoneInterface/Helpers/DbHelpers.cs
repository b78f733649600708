namespace DBUtility.PhoneInterface
{
    /// <summary>The bill-year condition of the ERP A8 edition's reports. How it is built is not in this repository: it fails, naming itself.</summary>
    internal static class DbHelpers
    {
        public static string GetWetherBillYear(BasePhoneInterface phone, string column, string endDate)
        {
            throw NotInRepository.Rule("DbHelpers.GetWetherBillYear");
        }
    }
}
