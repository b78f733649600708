namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BillTools that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class BillTools
    {
        public static string SetResultJson
        {
            get { return NotInRepository.Value<string>("BillTools.SetResultJson"); }
        }
    }
}
