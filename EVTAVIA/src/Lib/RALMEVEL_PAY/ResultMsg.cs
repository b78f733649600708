namespace RALMEVEL_PAY
{
    /// <summary>The payment platform's answer to an account query: RetCode "00" and the records as JSON text (Data.ResultList).</summary>
    public class ResultMsg
    {
        public string RetCode { get; set; }
        public string Msg { get; set; }
        public AccountData Data { get; set; }

        public class AccountData
        {
            public PayText ResultList { get; set; }
        }

        public class PayText
        {
            public string Value { get; set; }

            public static implicit operator string(PayText text)
            {
                return text == null ? null : text.Value;
            }

            public static implicit operator PayText(string value)
            {
                return new PayText { Value = value };
            }
        }
    }
}
