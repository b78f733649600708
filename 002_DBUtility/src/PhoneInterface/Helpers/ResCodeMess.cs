namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ResCodeMess that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ResCodeMess
    {
        public static string OP_SUCESS
        {
            get { return NotInRepository.Value<string>("ResCodeMess.OP_SUCESS"); }
        }

        public static string OP_FAIL
        {
            get { return NotInRepository.Value<string>("ResCodeMess.OP_FAIL"); }
        }

        public static string OP_FAIL_Mess
        {
            get { return NotInRepository.Value<string>("ResCodeMess.OP_FAIL_Mess"); }
        }
    }
}
