namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ClientCurrentInfo that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ClientCurrentInfo
    {
        public static string LoginType
        {
            get { return NotInRepository.Value<string>("ClientCurrentInfo.LoginType"); }
        }
    }
}
