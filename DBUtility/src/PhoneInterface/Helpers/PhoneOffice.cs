namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of PhoneOffice that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class PhoneOffice
    {

        public static string connectionString0 { get { return NotInRepository.Text("PhoneOffice.connectionString0"); } }
    }
}
