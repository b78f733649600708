namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Oracle that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Oracle
    {
        public static string APPDATABASENAME
        {
            get { return NotInRepository.Value<string>("Oracle.APPDATABASENAME"); }
        }
    }
}
