namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Status numbers and client ids of PunchListQuery's remote download queue. The product's values
    /// are not in this repository and cannot be told from the uses: the plainest numbers are used
    /// (not executed 0, processed 1, ok 1, ids 0).
    /// </summary>
    internal static class clsPublicInfo
    {
        public const int ExecStatus_WCZ = 0;
        public const int ExecStatus_Cl = 1;
        public const int EIDOK = 1;
        public const int S_ID = 0;
        public const int P_ID = 0;
    }
}
