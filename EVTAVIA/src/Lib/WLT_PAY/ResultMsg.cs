namespace WLT_PAY
{
    /// <summary>The payment platform's answer. Code "-1" (Flag "false") is the answer when the platform could not be reached.</summary>
    public class ResultMsg
    {
        public string code;
        public string desc;
        public object payData;

        public string Flag { get; set; }
        public string Message { get; set; }
        public string ErrorCode { get; set; }
        public object dynamicObj { get; set; }
        public string Result { get; set; }
        public object Msg { get; set; }

        public static ResultMsg Failure(string message)
        {
            return new ResultMsg { code = "-1", desc = message, Flag = "false", Message = message, ErrorCode = "-1", Result = "-1", Msg = message };
        }
    }
}
