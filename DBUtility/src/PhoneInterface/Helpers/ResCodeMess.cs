namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ResCodeMess that the phone classes read.</summary>
    internal static class ResCodeMess
    {
        public static string OP_SUCESS
        {
            get { return "0"; }
        }

        public static string OP_FAIL
        {
            get { return "1"; }
        }

        public static string OP_FAIL_Mess
        {
            get { return "操作失败"; }
        }
    }
}
