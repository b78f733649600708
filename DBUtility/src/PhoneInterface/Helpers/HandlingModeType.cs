namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of HandlingModeType that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class HandlingModeType
    {
        public static int HandlingModeN
        {
            get { return NotInRepository.Value<int>("HandlingModeType.HandlingModeN"); }
        }
    }
}
