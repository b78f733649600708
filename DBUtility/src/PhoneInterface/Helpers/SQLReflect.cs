namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SQLReflect that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SQLReflect
    {
        public static string ac_tableName
        {
            get { return NotInRepository.Value<string>("SQLReflect.ac_tableName"); }
        }
    }
}
