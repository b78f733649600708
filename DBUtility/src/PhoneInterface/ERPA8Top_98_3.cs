/*
 * Declares one part of a partial class built on BasePhoneInterface.
 */
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 企业ERP接口
    /// </summary>
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Adds no setup; only the base constructor runs.
        /// </summary>
        public ERPA8Top_98_3()
        { }
    }
}
