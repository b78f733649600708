namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BillConstConvert that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class BillConstConvert
    {
        public static string SaleDD
        {
            get { return NotInRepository.Value<string>("BillConstConvert.SaleDD"); }
        }

        public static string BuyOrder
        {
            get { return NotInRepository.Value<string>("BillConstConvert.BuyOrder"); }
        }
    }
}
