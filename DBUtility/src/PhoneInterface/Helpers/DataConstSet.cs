namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DataConstSet that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DataConstSet
    {
        public static string DATE_ST
        {
            get { return "yyyy-MM-dd"; }
        }

        public static string FULL_DATE_ST
        {
            get { return "yyyy-MM-dd HH:mm:ss"; }
        }

        public static string FULL_DATE_ST_Short
        {
            get { return NotInRepository.Value<string>("DataConstSet.FULL_DATE_ST_Short"); }
        }
    }
}
