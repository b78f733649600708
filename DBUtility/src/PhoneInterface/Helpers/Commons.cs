namespace DBUtility.PhoneInterface
{
    /// <summary>Checks and messages of the ERPV3 DravoZo client orders.</summary>
    internal static class Commons
    {
        /// <summary>The messages.</summary>
        internal static class CPub
        {
            public static string CheckCardOrPhoneNumber { get { return "请检查卡号或手机号"; } }
            public static string CheckClientNumber { get { return "请检查客户编号"; } }
            public static string CheckStockID { get { return "请检查仓库编号"; } }
            public static string 获取明细查询出错请联系系统管理员 { get { return "获取明细查询出错，请联系系统管理员"; } }
        }

        /// <summary>The order checks (their rules are not in this repository).</summary>
        internal static class IF
        {
            public static bool CheckClientNumberIsNull(object model) { throw NotInRepository.Rule("Commons.IF.CheckClientNumberIsNull"); }
            public static string CheckEncoding(object model) { throw NotInRepository.Rule("Commons.IF.CheckEncoding"); }
            public static string CheckEncodingKH(object model) { throw NotInRepository.Rule("Commons.IF.CheckEncodingKH"); }
        }
    }
}
