namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SysSetPropertyEnum that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SysSetPropertyEnum
    {

        public static string IsuserAct { get { return NotInRepository.Text("SysSetPropertyEnum.IsuserAct"); } }

        public static string IsuserBranch { get { return NotInRepository.Text("SysSetPropertyEnum.IsuserBranch"); } }
    }
}
