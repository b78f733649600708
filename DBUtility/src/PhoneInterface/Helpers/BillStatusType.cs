namespace DBUtility.PhoneInterface
{
    /// <summary>Bill states of the WLT bills (the Status column).</summary>
    internal static class BillStatusType
    {
        /// <summary>作废 (void).</summary>
        public const string f_ZuoFei = "作废";

        /// <summary>已暂停 (paused).</summary>
        public const string f_YiZanTing = "已暂停";
    }
}
