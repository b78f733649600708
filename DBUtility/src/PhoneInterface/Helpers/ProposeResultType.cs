namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ProposeResultType that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ProposeResultType
    {
        public static int Cashier
        {
            get { return NotInRepository.Value<int>("ProposeResultType.Cashier"); }
        }
    }
}
