namespace DBUtility
{
    public partial class LogHelper
    {
        /// <summary>
        /// 写日志: the parts (a method or company name, a message, details...) joined by " ", to
        /// the same "logError" logger as Error.
        /// </summary>
        public static void WriteLog(params string[] parts)
        {
            logError.Error(string.Join(" ", parts ?? new string[0]));
        }
    }
}
