/*
 * Message texts for the pages, read as static properties. Three of them return fixed Chinese text
 * on every read. Each of the others throws the exception Lacking.Of gives for its qualified name,
 * so a caller that reads one gets that exception instead of a message.
 */
namespace EVTAVIA.Controllers
{
    public static class ResString
    {
        public static dynamic wlt_spxxx_0000103 { get { throw Lacking.Of("ResString.wlt_spxxx_0000103"); } }

        public static string wlt_spxxx_0000113 { get { throw Lacking.Of("ResString.wlt_spxxx_0000113"); } }

        public static string wlt_spxxx_0000114 { get { throw Lacking.Of("ResString.wlt_spxxx_0000114"); } }

        public static string wlt_spxxx_0000115 { get { throw Lacking.Of("ResString.wlt_spxxx_0000115"); } }

        public static string wlt_spxxx_0000116 { get { throw Lacking.Of("ResString.wlt_spxxx_0000116"); } }

        /// <summary>
        /// Typed dynamic, so anything a caller does with this text is bound only at run time, not
        /// checked at compile time.
        /// </summary>
        public static dynamic SubmitStyleSuccessMsg { get { return "提交成功"; } }

        public static dynamic StyleNameEmptyMsg { get { return "样式名称不能为空"; } }

        public static dynamic wlt_spxxx0000176 { get { throw Lacking.Of("ResString.wlt_spxxx0000176"); } }

        public static dynamic wlt_spxxx0000177 { get { throw Lacking.Of("ResString.wlt_spxxx0000177"); } }

        public static string wlt_spxxx_0000132 { get { throw Lacking.Of("ResString.wlt_spxxx_0000132"); } }

        public static dynamic wlt_spxxx_0000192 { get { throw Lacking.Of("ResString.wlt_spxxx_0000192"); } }

        public static dynamic wlt_spxxx_0000197 { get { throw Lacking.Of("ResString.wlt_spxxx_0000197"); } }

        public static dynamic SystemStyleNotFoundMsg { get { return "系统样式不存在"; } }
    }
}
