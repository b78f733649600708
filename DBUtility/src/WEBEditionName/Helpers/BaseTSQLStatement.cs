namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of PunchListQuery's alarm and problem lists; not in this repository, each fails naming itself.</summary>
    internal static class BaseTSQLStatement
    {
        public static string Fin_PtypeAlarmSet_BtypeID(params object[] args) { return NotInRepository.Value<string>("BaseTSQLStatement.Fin_PtypeAlarmSet_BtypeID"); }

        public static string Tb_Sys_bugproblemkefuStatement(params object[] args) { return NotInRepository.Value<string>("BaseTSQLStatement.Tb_Sys_bugproblemkefuStatement"); }
    }
}
