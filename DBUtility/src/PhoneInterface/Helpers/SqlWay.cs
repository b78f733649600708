namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SqlWay that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SqlWay
    {
        public static string SelectCaseThenSql
        {
            get { return NotInRepository.Value<string>("SqlWay.SelectCaseThenSql"); }
        }

        public static string CommonSql { get { return NotInRepository.Text("SqlWay.CommonSql"); } }
    }
}
