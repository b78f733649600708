namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of WebEditionQueryProvider's return-rate report; not in this repository, each fails naming itself.</summary>
    internal static class SellRecord
    {
        public static string DispatchRateOfReturn__BillSetListHashQuery { get { return NotInRepository.Value<string>("SellRecord.DispatchRateOfReturn__BillSetListHashQuery"); } }

        public static string DispatchRateOfReturn__str { get { return NotInRepository.Value<string>("SellRecord.DispatchRateOfReturn__str"); } }
    }
}
