namespace DBUtility.PhoneInterface
{
    /// <summary>The per-user clearing and bill tables of the IxreDex_12_0 sign queries.</summary>
    internal static class TB
    {
        public static readonly UserTable TB_CheckBill = new UserTable("TB_CheckBill");
        public static readonly UserTable TB_ClearingDetail = new UserTable("TB_ClearingDetail");
        public static readonly UserTable TB_ClearingMoneyDetail = new UserTable("TB_ClearingMoneyDetail");
        public static readonly UserTable TB_ClearingFlux = new UserTable("TB_ClearingFlux");
        public static readonly UserTable TB_ptype = new UserTable("TB_ptype");

        internal sealed class UserTable
        {
            private readonly string name;

            public UserTable(string name)
            {
                this.name = name;
            }

            /// <summary>The table's name for a user (how it is named per user is not in this repository).</summary>
            public string GetTabName(string userId)
            {
                throw NotInRepository.Rule("TB." + name + ".GetTabName");
            }
        }
    }
}
