namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SysDefine that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SysDefine
    {
        public static string Yes
        {
            get { return NotInRepository.Value<string>("SysDefine.Yes"); }
        }
    }
}
