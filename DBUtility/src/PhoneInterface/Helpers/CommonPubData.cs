namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CommonPubData that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class CommonPubData
    {
        public static string CodeReqHadData
        {
            get { return NotInRepository.Value<string>("CommonPubData.CodeReqHadData"); }
        }

        public static string CodeReqNoData
        {
            get { return NotInRepository.Value<string>("CommonPubData.CodeReqNoData"); }
        }
    }
}
