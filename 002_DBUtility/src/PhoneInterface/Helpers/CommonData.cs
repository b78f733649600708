namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CommonData that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class CommonData
    {
        public static string ZeroInt
        {
            get { return NotInRepository.Value<string>("CommonData.ZeroInt"); }
        }
    }
}
