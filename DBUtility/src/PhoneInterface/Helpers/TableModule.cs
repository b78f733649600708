namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of TableModule that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class TableModule
    {
        public static string c1010_BUser
        {
            get { return NotInRepository.Value<string>("TableModule.c1010_BUser"); }
        }
    }
}
