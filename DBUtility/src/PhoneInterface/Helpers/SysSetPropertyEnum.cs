namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SysSetPropertyEnum that the phone classes read.</summary>
    internal static class SysSetPropertyEnum
    {

        public static string IsuserAct { get { return "IsuserAct"; } }

        public static string IsuserBranch { get { return "IsuserBranch"; } }
    }
}
