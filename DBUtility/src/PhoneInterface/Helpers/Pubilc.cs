namespace DBUtility.PhoneInterface
{
    /// <summary>Flags, messages and cashier types of the hospital edition (the cashier types are not in this repository: reading one fails, naming it).</summary>
    internal static class Pubilc
    {
        internal static class Flag
        {
            public static string FlagFail { get { return "1"; } }
            public static string FlagSuccess { get { return "0"; } }
        }

        internal static class Message
        {
            public static string Systemerror { get { return "系统错误"; } }
        }

        internal static class CashierType
        {
            public static string Hospitalized { get { return NotInRepository.Text("Pubilc.CashierType.Hospitalized"); } }
            public static int Registration { get { return NotInRepository.Number("Pubilc.CashierType.Registration"); } }
        }
    }
}
