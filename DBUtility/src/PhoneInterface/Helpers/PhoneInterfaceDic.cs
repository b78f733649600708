namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of PhoneInterfaceDic that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class PhoneInterfaceDic
    {
        public static string PriceType_WJ_SAT
        {
            get { return NotInRepository.Value<string>("PhoneInterfaceDic.PriceType_WJ_SAT"); }
        }
    }
}
