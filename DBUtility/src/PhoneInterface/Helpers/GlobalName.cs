namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of GlobalName that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class GlobalName
    {
        public static string CSH_I_XIWANGZKHS
        {
            get { return NotInRepository.Value<string>("GlobalName.CSH_I_XIWANGZKHS"); }
        }
    }
}
