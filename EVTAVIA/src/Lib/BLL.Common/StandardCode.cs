namespace BLL.Common
{
    public static class StandardCode
    {
        /// <summary>The result codes of the bill-return query answers.</summary>
        public enum ReturnCode
        {
            Success = 0,
            ParameterError = 1
        }
    }
}
