namespace DBUtility.PhoneInterface
{
    /// <summary>Result codes of the KHT product lists (not in this repository: reading one fails, naming it).</summary>
    internal static class ResultCode
    {
        public static int Success { get { return NotInRepository.Number("ResultCode.Success"); } }
        public static int Fail { get { return NotInRepository.Number("ResultCode.Fail"); } }
    }
}
