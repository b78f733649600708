namespace DBUtility.PhoneInterface
{
    /// <summary>Checks and messages of the ERPV3 DravoZo client orders.</summary>
    internal static class Commons
    {
        /// <summary>The messages (hidden text: reading one fails, naming it).</summary>
        internal static class CPub
        {
            public static string CheckCardOrPhoneNumber { get { return NotInRepository.Text("Commons.CPub.CheckCardOrPhoneNumber"); } }
            public static string CheckClientNumber { get { return NotInRepository.Text("Commons.CPub.CheckClientNumber"); } }
            public static string CheckStockID { get { return NotInRepository.Text("Commons.CPub.CheckStockID"); } }
            public static string 获取明细查询出错请联系系统管理员 { get { return NotInRepository.Text("Commons.CPub.获取明细查询出错请联系系统管理员"); } }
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
