namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of WType that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class WType
    {
        public static int Out
        {
            get { return NotInRepository.Value<int>("WType.Out"); }
        }

        public static int In
        {
            get { return NotInRepository.Value<int>("WType.In"); }
        }
    }
}
