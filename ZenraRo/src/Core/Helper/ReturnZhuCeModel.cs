namespace ZenraRo.Core.Helper
{
    /// <summary>A registration answer: type "1" registered, "0" or "2" not; and the text to show.</summary>
    public class ReturnZhuCeModel
    {
        public string ReturnRegisteType { get; set; }

        public string ReturnResult { get; set; }
    }
}
