namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of e操作表 that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class e操作表
    {
        public static string AddField
        {
            get { return NotInRepository.Value<string>("e操作表.AddField"); }
        }
    }
}
