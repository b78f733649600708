namespace DBUtility.PhoneInterface
{
    /// <summary>The result states of the bill-collection update (their numbers are not in this repository).</summary>
    internal static class Status
    {
        public static int Fail { get { return NotInRepository.Number("Status.Fail"); } }
        public static int True { get { return NotInRepository.Number("Status.True"); } }
        public static int False { get { return NotInRepository.Number("Status.False"); } }
    }
}
