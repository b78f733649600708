namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SqlComStr that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SqlComStr
    {
        public static string BTypeBrandYSTotal
        {
            get { return NotInRepository.Value<string>("SqlComStr.BTypeBrandYSTotal"); }
        }
    }
}
