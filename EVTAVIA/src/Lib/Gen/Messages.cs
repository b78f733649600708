/*
 * Holds the refund page's constants in five nested classes, all read through static getters. Only
 * REFUND_FAIL and REFUND_SUCCESS return text, and every other getter throws what Lacking.Of
 * returns. Code that reads any other value fails at that read, while code that only reports the
 * outcome can still get its message.
 */
namespace EVTAVIA.Controllers
{
    /// <summary>The refund page's texts, keys and formats: the refund's success and failure messages are what their names say; the others are not in this repository.</summary>
    public static class Messages
    {
        /// <summary>
        /// Fourteen getters, twelve of which throw. The names fall into INIT_ values, REFUND_
        /// values, SNOO_SECOND_FORMAT and SP.
        /// </summary>
        public static class WLT_Manage
        {
            public static string INIT_BUSINESS_ID { get { throw Lacking.Of("Messages.WLT_Manage.INIT_BUSINESS_ID"); } }
            public static string INIT_REP_SN { get { throw Lacking.Of("Messages.WLT_Manage.INIT_REP_SN"); } }
            public static string INIT_SOURCE_FEE { get { throw Lacking.Of("Messages.WLT_Manage.INIT_SOURCE_FEE"); } }
            public static string INIT_SOURCE_ORDER { get { throw Lacking.Of("Messages.WLT_Manage.INIT_SOURCE_ORDER"); } }
            public static string INIT_TOTAL_FEE { get { throw Lacking.Of("Messages.WLT_Manage.INIT_TOTAL_FEE"); } }
            /// <summary>
            /// Fixed Chinese text for a failed refund. Reading it never throws, and the same holds
            /// for REFUND_SUCCESS below.
            /// </summary>
            public static string REFUND_FAIL { get { return "退款失败"; } }
            public static string REFUND_INIT_DATA { get { throw Lacking.Of("Messages.WLT_Manage.REFUND_INIT_DATA"); } }
            public static string REFUND_INIT_PARA { get { throw Lacking.Of("Messages.WLT_Manage.REFUND_INIT_PARA"); } }
            public static string REFUND_RESULT_SIGN_DATA { get { throw Lacking.Of("Messages.WLT_Manage.REFUND_RESULT_SIGN_DATA"); } }
            public static string REFUND_SNOOSECOND_DATA { get { throw Lacking.Of("Messages.WLT_Manage.REFUND_SNOOSECOND_DATA"); } }
            public static string REFUND_SNOOSECOND_EXCEPTION { get { throw Lacking.Of("Messages.WLT_Manage.REFUND_SNOOSECOND_EXCEPTION"); } }
            public static string REFUND_SUCCESS { get { return "退款成功"; } }
            public static string SNOO_SECOND_FORMAT { get { throw Lacking.Of("Messages.WLT_Manage.SNOO_SECOND_FORMAT"); } }
            public static string SP { get { throw Lacking.Of("Messages.WLT_Manage.SP"); } }
        }

        /// <summary>
        /// KEY_EDES_1 throws on read, as do the CommonText and FileUploadPath values below.
        /// </summary>
        public static class KeyIndex
        {
            public static string KEY_EDES_1 { get { throw Lacking.Of("Messages.KeyIndex.KEY_EDES_1"); } }
        }

        public static class CommonText
        {
            public static string RESULT_SUCCESS { get { throw Lacking.Of("Messages.CommonText.RESULT_SUCCESS"); } }
            public static string WLT_REFUND_FEE { get { throw Lacking.Of("Messages.CommonText.WLT_REFUND_FEE"); } }
        }

        public static class FileUploadPath
        {
            public static string FILE_UPLOAD_PATH { get { throw Lacking.Of("Messages.FileUploadPath.FILE_UPLOAD_PATH"); } }
        }

        /// <summary>
        /// GUID_START and GUID_LENGTH are ints, by name a start and a length. Both getters throw
        /// what Lacking.Of returns.
        /// </summary>
        public static class SecurityMgr
        {
            public static int GUID_START { get { throw Lacking.Of("Messages.SecurityMgr.GUID_START"); } }
            public static int GUID_LENGTH { get { throw Lacking.Of("Messages.SecurityMgr.GUID_LENGTH"); } }
        }
    }
}
