namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BLLMethod that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class BLLMethod
    {

        public static string S { get { return NotInRepository.Text("BLLMethod.S"); } }
    }
}
