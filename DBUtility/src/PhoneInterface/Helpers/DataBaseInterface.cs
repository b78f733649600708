namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DataBaseInterface that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DataBaseInterface
    {
        public static string TopGoodsBill
        {
            get { return NotInRepository.Value<string>("DataBaseInterface.TopGoodsBill"); }
        }

        public static string DBType { get { return NotInRepository.Text("DataBaseInterface.DBType"); } }
    }
}
