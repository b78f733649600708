namespace DBUtility
{
    /// <summary>
    /// All overloads go through the one static "logError" logger, so output depends on the log4net
    /// configuration for that name.
    /// </summary>
    public partial class LogHelper
    {
        //供外部调用的公共函数

        public LogHelper()
        {

        }

        // Logger 是线程安全的，多线程情况下不必使用 lock 来保护对 Logger 的访问。
        private static readonly log4net.ILog logError = log4net.LogManager.GetLogger("logError");

        /// <summary>
        /// 异常日志记录
        /// </summary>
        /// <param name="content"></param>
        public static void Error(string content)
        {
            logError.Error(content);
        }

        /// <summary>
        /// 异常日志记录
        /// </summary>
        /// <param name="ApiMethodName"></param>
        /// <param name="content"></param>
        public static void Error(string ApiMethodName, string content)
        {
            // string.Format renders a null argument as an empty string, so a missing method name
            // still logs.
            logError.Error(string.Format("ApiMethodName：{0},出错：{1}", ApiMethodName, content));
        }

        /// <summary>
        /// 异常日志记录
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="ApiMethodName"></param>
        /// <param name="content"></param>
        public static void Error(string EditionName, string ApiMethodName, string content)
        {
            logError.Error(string.Format("{0} [ApiMethodName:{1}], 出错:{2}", EditionName, ApiMethodName, content));
        }


        /// <summary>
        /// 异常日志记录
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="ApiMethodName"></param>
        /// <param name="GraspBillID"></param>
        /// <param name="content"></param>
        public static void Error(string EditionName, string ApiMethodName, string GraspBillID, string content)
        {
            // Writes one line shaped like "[Edition：A][ApiMethodName：B][GraspBillID：C,出错详情：D]".
            // The closing bracket after the content wraps the bill ID and the content together,
            // and each overload uses its own separators, so any parser of this log must handle all
            // four layouts.
            logError.Error(string.Format("[Edition：{0}][ApiMethodName：{1}][GraspBillID：{2},出错详情：{3}]", EditionName, ApiMethodName, GraspBillID, content));
        }

        /// <summary>
        /// 异常日志记录: what failed (title) and the details, as "title：content".
        /// </summary>
        public static void WriteLogMsg(string title, string content)
        {
            logError.Error(string.Format("{0}：{1}", title, content));
        }

    }
}
