/*
 * String constants naming four reply keys, plus the success and error code values.
 */
namespace App_ConstCode
{
    /// <summary>Keys and codes of the WeChat replies (HashObject.Multi's keys).</summary>
    public static class HashConstBLL
    {
        public const string Return_Code = "Return_Code";
        public const string Return_Remark = "Return_Remark";
        public const string Return_Condition = "Return_Condition";
        public const string Return_Data = "Return_Data";
        /// <summary>
        /// Const values are compiled into each caller, so changing one here needs those callers
        /// rebuilt.
        /// </summary>
        public const string Success_code = "0";
        public const string Error_code = "1";
    }
}
