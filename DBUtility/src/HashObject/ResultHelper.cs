namespace RALMEVEL.HashObject
{
    /// <summary>Builds the standard replies (a HashObject with status, code, message, detail and data).</summary>
    public class ResultHelper
    {
        /// <summary>The request status of a reply that was handled (the outcome is in its code).</summary>
        public const string Success = HashObject.成功;

        public HashObject CreateResult(string code, string message, string detail, object data)
        {
            return HashObject.Fill(new HashObject(), Success, code, message, detail, data);
        }

        public static HashObject GetResultHashObject(string status, string code, string message, string detail, object data)
        {
            return HashObject.Fill(new HashObject(), status, code, message, detail, data);
        }
    }
}
