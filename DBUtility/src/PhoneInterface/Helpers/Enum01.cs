namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Enum01 that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Enum01
    {
        public static string 渐进日定制模式
        {
            get { return NotInRepository.Value<string>("Enum01.渐进日定制模式"); }
        }
    }
}
