namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DBArchitect that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DBArchitect
    {
        public static int Fail
        {
            get { return NotInRepository.Value<int>("DBArchitect.Fail"); }
        }

        public static int Success
        {
            get { return NotInRepository.Value<int>("DBArchitect.Success"); }
        }

        public static int Upper
        {
            get { return NotInRepository.Value<int>("DBArchitect.Upper"); }
        }
    }
}
